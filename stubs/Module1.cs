// Stand-in for the program's own string hider (Module1): SERT returns its text as it stands, nothing is decoded.
public static class Module1
{
    public static string SERT(string text, int key) => text;
}
