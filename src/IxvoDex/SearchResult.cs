namespace IxvoDex
{
    /// <summary>
    /// A tag found by SyntaxFinder: its name and its bounds, -1 when none was found.
    /// </summary>
    class TagResult
    {
        public string Tag;
        public int TagStart;
        public int TagEnd;
        public int ParagraphIndex;
    }

    /// <summary>
    /// Where SyntaxFinder found a text: Position is -1 when it was not found.
    /// </summary>
    class SearchResult
    {
        public int Position;
        public int ParagraphIndex;
    }
}
