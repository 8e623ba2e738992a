namespace DrariTec.HelperOverrideClasses
{
    /// <summary>
    /// A title of a meter's info page changed: the row and its new title.
    /// </summary>
    public class ChangeTitleNames
    {
        public int RowIndex { get; set; }

        public string NewTitle { get; set; }
    }
}
