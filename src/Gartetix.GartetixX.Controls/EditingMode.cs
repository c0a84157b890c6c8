namespace Gartetix.GartetixX.Controls
{
  /// <summary>
  /// Which text of a gallery item the in-place editor changes.
  /// </summary>
  public enum EditingMode
  {
    Text,
    Description
  }
}
