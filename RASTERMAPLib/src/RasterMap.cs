namespace RASTERMAPLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the raster map control: it carries the Guid of the default interface, and CoClass
    /// makes "new RasterMap()" create a RasterMapClass.
    /// </summary>
    [ComImport, Guid("E8702E4E-4C78-4BC3-AA77-DCB5BFE5FD30"), CoClass(typeof(RasterMapClass))]
    public interface RasterMap : _DRasterMap, _DRasterMapEvents_Event
    {
    }
}
