namespace TextModels
{
    class TextSegment
    {
        private string text;
        public string GetText() { return text; }
        private void SetText(string value) { text = value; }

        private string label;
        public string GetLabel()
        {
            if (label == null)
            {
                label = string.Empty;
            }

            return label;
        }

        private void SetLabel(string value)
        {
            label = value;
        }

        private string source;
        public string GetSource() { return source; }
        private void SetSource(string value) { source = value; }

        private long startPoint;
        public long StartPoint { get { return startPoint; } set { startPoint = value; } }

        /// <summary>
        /// Text and source are stored as given; only the label goes through the setter.
        /// </summary>
        public TextSegment(string text, string label, string source)
        {
            this.text = text;
            this.source = source;
            SetLabel(label);
        }
    }
}
