/// <summary>
/// Plain value holding four integer version parts: major, minor, revision, build.
/// </summary>
internal struct VersionInfoClass
{
    public int majorVersion;
    public int minorVersion;
    public int revision;
    public int buildNo;
}
