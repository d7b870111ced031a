// Stands in for the DevExpress WinForms suite (object data sources of DevExpress.DataAccess.ObjectBinding).
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.DataAccess.ObjectBinding
{
    public class ObjectDataSource : Component, IListSource, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public ObjectDataSource() { }

        public ObjectDataSource(IContainer container)
        {
            container?.Add(this);
        }

        public string Name { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }

        public bool ContainsListCollection { get { return false; } }

        public IList GetList()
        {
            return ListBindingHelper.GetList(DataSource, DataMember) as IList ?? new object[0];
        }
    }
}
