namespace Gartetix.GartetixX.Constants
{
  public static class GartetixConstant
  {
    /// <summary>
    /// Macro variables that can be pasted into a document, each enclosed in two delimiter characters on each side.
    /// </summary>
    public static readonly string[] AllMacroVariables = new string[]
    {
      "%%CurrentDate%%",
      "%%CurrentTime%%",
      "%%UserName%%",
      "%%DocumentName%%",
      "%%PageNumber%%",
      "%%PageCount%%"
    };
  }
}
