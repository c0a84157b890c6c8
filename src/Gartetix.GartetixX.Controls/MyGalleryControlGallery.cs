/*
 * Extends the gallery so it builds its own view-info object and can find an item's laid-out view
 * info. Vertical scrolling also makes the owning control hide its text editor.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace  Gartetix.GartetixX.Controls
{
    public class MyGalleryControlGallery : GalleryControlGallery
    {
        public MyGalleryControlGallery()
            : base()
        {
        }

        public MyGalleryControlGallery(GalleryControl galleryControl)
            : base(galleryControl)
        {
        }

        public GalleryControlGalleryViewInfo GalleryInfo
        {
            get
            {
                return (GalleryControlGalleryViewInfo)ViewInfo;
            }
        }

        /// <summary>
        /// Supplies the view info the base gallery uses, so ViewInfo here is a
        /// MyGalleryControlGalleryViewInfo.
        /// </summary>
        protected override BaseGalleryViewInfo CreateViewInfo()
        {
            return new MyGalleryControlGalleryViewInfo(this);
        }

        /// <summary>
        /// Matches the item's group first, then the item within that group; returns null if either
        /// is missing from the current layout.
        /// </summary>
        public  GalleryItemViewInfo GetTextItemInfo(GalleryItem item)
        {
            foreach (GalleryItemGroupViewInfo groupInfo in ViewInfo.Groups)
            {
                if (groupInfo.Group == item.GalleryGroup)
                {
                    foreach (GalleryItemViewInfo itemInfo in groupInfo.Items)
                    {
                        if (item == itemInfo.Item) return itemInfo;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// The owning control is cast, so it must be a SortableGalleryControl or this throws.
        /// </summary>
        protected override void OnScrollYPositionChanged(int oldValue)
        {
            base.OnScrollYPositionChanged(oldValue);
            ((SortableGalleryControl)this.GalleryControl).HideTextEdit();
        }
    }
}
