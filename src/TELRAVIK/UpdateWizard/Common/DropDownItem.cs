namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// An item of a drop-down list: the text it shows and the number it stands for.
    /// </summary>
    public class DropDownItem
    {
        private readonly string m_text;

        public DropDownItem(string text, int number)
        {
            m_text = text;
            Number = number;
        }

        public int Number { get; private set; }

        public override string ToString()
        {
            return m_text;
        }
    }
}
