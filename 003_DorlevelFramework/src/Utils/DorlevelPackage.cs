namespace Dorlevel.Framework.Utils
{
    /// <summary>
    /// Dorlevel products. A member's name is its registry subkey under Software\Dorlevel\&lt;version&gt;
    /// and its number is its 39 character slot in the DBSecur.Key file.
    /// </summary>
    public enum DorlevelPackage
    {
        Dorlevel3 = 0,
        Wings = 1
    }

    /// <summary>
    /// Installed Dorlevel versions, the keys of the product's root registry key.
    /// </summary>
    public enum DorlevelPackageVersion
    {
        Dorlevel50,
        Dorlevel70,
        Dorlevel80
    }
}
