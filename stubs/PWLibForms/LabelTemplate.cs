// Stand-in for the maker's PWLibForms label template: fills the {name} placeholders of a label's design-time text.
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PWLibForms
{
    public class LabelTemplate
    {
        private readonly Label _label;
        private readonly string _template;

        public LabelTemplate(Label label)
        {
            _label = label;
            _template = label.Text;
        }

        public void Set(object value)
        {
            _label.Text = Regex.Replace(_template, @"\{[^{}]*\}", (value ?? "").ToString());
        }
    }
}
