/*
 * Wraps a byte count and gives it in bytes and binary units, either as doubles or as strings
 * rounded to two decimals.
 */
using System;

namespace dirsize_gui
{
    public class SizeData
    {
        private long RawBytes;
        //KiBはKibiByteの略
        private const double KibiByte = 1024;
        /// <summary>
        /// Powers of 1024: 1024^2, 1024^3 and 1024^4.
        /// </summary>
        private const double MebiByte = 1048576;
        private const double GibiByte = 1073741824;
        private const double TebiByte = 1099511627776;
        public SizeData(long Bytes)
        {
            this.RawBytes = Bytes;
        }
        public double Byte
        {
            // Returned as a double; Func casts it back to long for the byte column.
            get { return this.RawBytes; }
        }
        public double KiB
        {
            get { return this.RawBytes / KibiByte; }
        }
        public double MiB
        {
            get { return this.RawBytes / MebiByte; }
        }
        public double GiB
        {
            get { return this.RawBytes / GibiByte; }
        }
        public double TiB
        {
            get { return this.RawBytes / TebiByte; }
        }
        public string ByteString
        {
            get { return this.RawBytes.ToString(); }
        }
        public string KiBString
        {
            // Rounded to two places, e.g. 1536 bytes gives 1.5 and 1000 bytes gives 0.98. The
            // decimal separator follows the current culture.
            get { return Math.Round(this.RawBytes / KibiByte, 2).ToString(); }
        }
        public string MiBString
        {
            get { return Math.Round(this.RawBytes / MebiByte, 2).ToString(); }
        }
        public string GiBString
        {
            get { return Math.Round(this.RawBytes / GibiByte, 2).ToString(); }
        }
        public string TiBString
        {
            get { return Math.Round(this.RawBytes / TebiByte, 2).ToString(); }
        }
    }
}
