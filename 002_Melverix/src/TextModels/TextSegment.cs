namespace TextModels
{
    class TextSegment
    {
        private string text;
        public string GetUrl() { return text; }
        private void SetText(string value) { text = value; }

        private string label;
        public string GetSavePath()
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
        public string GetFileName() { return source; }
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
