// Stands in for the DevExpress WinForms suite (HTML templates of DevExpress.Utils.Html).
namespace DevExpress.Utils.Html
{
    public class HtmlTemplate
    {
        public string Name { get; set; }
        public string Id { get; set; }
        public string Template { get; set; }
        public string Styles { get; set; }

        public void Assign(HtmlTemplate source)
        {
            if (source == null)
                return;
            Id = source.Id;
            Template = source.Template;
            Styles = source.Styles;
        }
    }

    public class HtmlTemplateCollection : System.Collections.ObjectModel.Collection<HtmlTemplate>
    {
        public void AddRange(HtmlTemplate[] templates)
        {
            foreach (var template in templates)
                Add(template);
        }
    }
}
