/*
 * Holds one prescription's number, clinic code, product codes and issue time, and ToString turns
 * it into JSON with Json.NET.
 */
using Newtonsoft.Json;

namespace DLL_Barcode
{
    public class PrescriptionMajor
    {
        private string pres; // 处方号
        private string clinic; // 诊所编号
        private string eventTime; // 开处方时间
        private string[] gtins; // 商品编码, 例如：gtins {“01206920350255851”, “2103233432”} 这是一张处方中的商品编码。

        public PrescriptionMajor(string pres, string clinic, string[] gtins, System.DateTime eventTime)
        {
            this.pres = pres;
            this.clinic = clinic;
            this.gtins = gtins;
            // "zzz" adds the local UTC offset.
            this.eventTime = eventTime.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz", System.Globalization.CultureInfo.InvariantCulture); // "2016-02-03T10:43:39.921+08:00";
        }

        public string Pres
        {
            get { return this.pres; }
            set { this.pres = value; }
        }

        public string Clinic
        {
            get { return this.clinic; }
            set { this.clinic = value; }
        }

        /// <summary>
        /// Gtins has no setter, so only the constructor sets the array, though callers can still
        /// change its elements through the returned reference.
        /// </summary>
        public string[] Gtins
        {
            get { return this.gtins; }
        }

        public string EventTime
        {
            get { return this.eventTime; }
            // The setter takes any string, so a value set here need not follow the constructor's
            // format.
            set { this.eventTime = value; }
        }

        public override string ToString()
        {
            // Json.NET writes the public properties, so the output has the keys Pres, Clinic,
            // Gtins and EventTime.
            return JsonConvert.SerializeObject(this);
        }
    }
}
