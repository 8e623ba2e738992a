namespace DrariTec.HelperOverrideClasses
{
    /// <summary>
    /// A row of a meter's info page: what it shows and its value.
    /// </summary>
    public class ResultInfoModel
    {
        public string Result { get; set; }

        public string Value { get; set; }
    }
}
