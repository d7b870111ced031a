// Stands in for the DevExpress WinForms suite (collection base of DevExpress.Utils.Base).
using System.Collections.ObjectModel;

namespace DevExpress.Utils.Base
{
    public class XtraCollection<T> : Collection<T>
    {
        public void AddRange(T[] items)
        {
            foreach (var item in items)
                Add(item);
        }
    }
}
