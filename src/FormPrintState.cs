namespace MelneRel
{
    /// <summary>
    /// What FormPrint is opened for.
    /// </summary>
    public enum FormPrintState
    {
        psPrint = 0,
        psPreview
    }
}
