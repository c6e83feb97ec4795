/*
 * Holds an image, an integer set by the caller and a crop region. The three constructors load the
 * image from an existing AnyBitmap, from a file path or from a byte array. Each constructor
 * rejects a null region with ArgumentNullException, so the default region below is always
 * replaced.
 */
using System;
using EvtaLiaware.Drawing;
using EvtaLiaware;

namespace Iron.Ocr.Classes
{
    internal class rdlfnj
    {

        private EvtaLiaware.Drawing.AnyBitmap
            image;

        /// <summary>
        /// Unlike the constructors, this setter accepts null.
        /// </summary>
        public EvtaLiaware.Drawing.AnyBitmap
            oaxnwr
        {
            get
            {
                return image;
            }
            set
            {
                image =
                    value;
            }
        }

        private int
            index;

        public int
            oaxnws
        {
            get
            {
                return index;
            }
            set
            {
                index =
                    value;
            }
        }

        /// <summary>
        /// A 33 by 33 pixel region at the origin. Every constructor overwrites it.
        /// </summary>
        private EvtaLiaware.Drawing.CropRectangle
            region =
                new EvtaLiaware.Drawing.CropRectangle(0, 0, 33, 33, EvtaLiaware.Drawing.MeasurementUnits.Pixels);
        public EvtaLiaware.Drawing.CropRectangle
            oaxnwt
        {
            get
            {
                return region;
            }
            set
            {
                region =
                    value;
            }
        }


        /// <summary>
        /// Rejects a null bitmap and a null region. The number is stored with no range check.
        /// </summary>
        public
        rdlfnj(EvtaLiaware.Drawing.AnyBitmap
            bitmap,
            int
            number,
            EvtaLiaware.Drawing.CropRectangle
            area)
        {
            oaxnwr =
                bitmap??
                throw new ArgumentNullException(
                    rdlfrj.ifhtly(2634));
            oaxnws =
                number;
            oaxnwt =
                area??
                throw new ArgumentNullException(
                    rdlfrj.ifhtly(2611));
        }


        /// <summary>
        /// Internal Use
        /// </summary>
        public
        rdlfnj(string
            path,
            int
            number,
            EvtaLiaware.Drawing.CropRectangle
            area)
        {
            // Null, empty and whitespace-only paths are rejected before any file access. Other
            // load failures come from AnyBitmap.FromFile.
            if (string.IsNullOrWhiteSpace(
                path))
                throw new ArgumentNullException(
                    rdlfrj.ifhtly(2597));
            oaxnwr =
                EvtaLiaware.Drawing.AnyBitmap.FromFile(
                    path);
            oaxnws =
                number;
            oaxnwt =
                area??
                throw new ArgumentNullException(
                    rdlfrj.ifhtly(2606));
        }


        /// <summary>
        /// Internal Use
        /// </summary>
        public
        rdlfnj(byte[] bytes,
            int
            number,
            EvtaLiaware.Drawing.CropRectangle
            area)
        {
            // Only null is rejected here. An empty array goes on to AnyBitmap.FromBytes.
            if (bytes == null)
                throw new ArgumentNullException(
                    rdlfrj.ifhtly(2564));
            oaxnwr =
                EvtaLiaware.Drawing.AnyBitmap.FromBytes(
                    bytes);
            oaxnws =
                number;
            oaxnwt =
                area??
                throw new ArgumentNullException(
                    rdlfrj.ifhtly(2772));
        }
    }


}
