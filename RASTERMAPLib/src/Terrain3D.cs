namespace RASTERMAPLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the 3D terrain viewer: it carries the Guid of the default interface, and CoClass
    /// makes "new Terrain3D()" create a Terrain3DClass.
    /// </summary>
    [ComImport, Guid("430B1A7F-D185-4D78-94CA-42890D839E2D"), CoClass(typeof(Terrain3DClass))]
    public interface Terrain3D : _DTerrain3D, _DTerrain3DEvents_Event
    {
    }
}
