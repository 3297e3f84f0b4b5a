namespace SQLServerInstanceFinder
{
    /// <summary>
    /// The action codes that WinServiceTools.handleService takes.
    /// </summary>
    class FormActions
    {
        public const int Start = 1;
    }
}
