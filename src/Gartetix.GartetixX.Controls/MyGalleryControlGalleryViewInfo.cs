/*
 * Subclasses the gallery's view info to make two protected base members public: hit-testing a
 * point and looking up an item's view info. Both pass their arguments straight through.
 */
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace  Gartetix.GartetixX.Controls
{
    public class MyGalleryControlGalleryViewInfo : GalleryControlGalleryViewInfo
    {
        public MyGalleryControlGalleryViewInfo(GalleryControlGallery gallery)
            : base(gallery)
        {
        }
        public RibbonHitInfo CalcGalleryHitInfo(Point pt)
        {
            return CalcHitInfo(pt);
        }

        public GalleryItemViewInfo GetGalleryItemInfo(GalleryItem item)
        {
            return GetItemInfo(item);
        }
    }
}
