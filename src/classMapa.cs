/*
 * Calls the Google Maps geocoding web service with a search text and turns its JSON answer into a
 * DataTable of address parts and coordinates. The small lowercase-named classes mirror the
 * response layout so Json.NET can fill them: RootObject holds a status and a list of Result, and
 * each Result has address parts and a Geometry with location, bounds and viewport. SearchGoogleAPI
 * leaves its output in the static dataTable, zemSirka and zemDlzka fields for callers to read.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace Drarivel
{
    /// <summary>
    /// One named part of an address; types lists its categories, and only the first one is used
    /// when rows are built.
    /// </summary>
    public class AddressComponent
    {
        public string long_name { set; get; }
        public string short_name { get; set; }
        public List<string> types { get; set; }
    }


    public class Northeast
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Southwest
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Bounds
    {
        public Northeast northeast { get; set; }
        public Southwest southwest { get; set; }
    }

    public class Location
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    /// <summary>
    /// Same shape as Northeast; used only inside Viewport.
    /// </summary>
    public class Northeast2
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Southwest2
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }

    public class Viewport
    {
        public Northeast2 northeast { get; set; }
        public Southwest2 southwest { get; set; }
    }

    public class Geometry
    {
        public Bounds bounds { get; set; }
        public Location location { get; set; }
        public string location_type { get; set; }
        public Viewport viewport { get; set; }
    }

    public class Result
    {
        public List<AddressComponent> address_components { get; set; }
        public string formatted_address { get; set; }
        public Geometry geometry { get; set; }
        public List<string> types { get; set; }
    }

    /// <summary>
    /// Top of the response; status must be 'OK' for any row to be built.
    /// </summary>
    public class RootObject
    {
        public List<Result> results { get; set; }
        public string status { get; set; }
    }
    class classMapa
    {

        public static double zemSirka;
        public static double zemDlzka;
        /// <summary>
        /// Replaced by a new table on each search that returns 'OK'; callers read the results here.
        /// </summary>
        public static DataTable dataTable;

        //#######################################GOOGLE API SEARCH##################################### 
        public static void SearchGoogleAPI(string hladanyNazov, string paramArr)
        {
            RootObject rootObject = new RootObject();
            // The previous table's rows are cleared first, so a failed or non-OK search leaves an
            // empty table rather than stale results; before the first success the field stays
            // null.
            if (dataTable != null) dataTable.Rows.Clear();
            // The search text goes straight after paramArr with no URL encoding, so paramArr
            // carries the query key and the caller handles any encoding.
            string Url = "http://maps.googleapis.com/maps/api/geocode/json?" + paramArr + hladanyNazov + "&sensor=false";
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);

            try
            {
                // GetResponse throws WebException for HTTP error replies and network failures,
                // which the catch below handles.
                WebResponse response = request.GetResponse();
                using (Stream stream = response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                    string json = reader.ReadToEnd();
                    rootObject = JsonConvert.DeserializeObject<RootObject>(json);

                    if (rootObject.status == "OK")
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("Hľadaný názov", typeof(string));
                        dt.Columns.Add("Číslo", typeof(string));
                        dt.Columns.Add("Ulica", typeof(string));
                        dt.Columns.Add("Názov", typeof(string));
                        dt.Columns.Add("Č.D.", typeof(string));
                        dt.Columns.Add("PSČ", typeof(string));
                        dt.Columns.Add("Krajina", typeof(string));
                        dt.Columns.Add("Šírka", typeof(double));
                        dt.Columns.Add("Dĺžka", typeof(double));
                        dt.Columns.Add("ViewSV-šírka", typeof(double));
                        dt.Columns.Add("ViewSV-dížka", typeof(double));
                        dt.Columns.Add("ViewJZ-šírka", typeof(double));
                        dt.Columns.Add("ViewJZ-dížka", typeof(double));
                        foreach (Result result in rootObject.results)
                        {

                            DataRow dr = dt.NewRow();
                            // Overwritten for every result, so after the loop these fields hold
                            // the last result's coordinates.
                            zemSirka = result.geometry.location.lat;
                            zemDlzka = result.geometry.location.lng;
                            // Each component is classified by its first type only: types
                            // ['locality', 'political'] fill Názov, while a component whose
                            // matching type comes second is ignored. Parts that are not found stay
                            // DBNull.
                            foreach (AddressComponent component in result.address_components)
                            {

                                if (component.types[0] == "street_number")
                                    dr["Číslo"] = component.long_name;
                                if (component.types[0] == "route")
                                    dr["Ulica"] = component.long_name;
                                if (component.types[0] == "locality")
                                    dr["Názov"] = component.long_name;
                                if (component.types[0] == "country")
                                    dr["Krajina"] = component.long_name;
                                if (component.types[0] == "postal_code")
                                    dr["PSČ"] = component.long_name;
                                if (component.types[0] == "premise")
                                    dr["Č.D."] = component.long_name;
                            }
                            dr["Hľadaný názov"] = result.formatted_address;
                            dr["Šírka"] = result.geometry.location.lat;
                            dr["Dĺžka"] = result.geometry.location.lng;
                            // The northeast viewport corner fills the ViewSV columns and the
                            // southwest corner fills the ViewJZ ones.
                            dr["ViewSV-šírka"] = result.geometry.viewport.northeast.lat;
                            dr["ViewSV-dížka"] = result.geometry.viewport.northeast.lng;
                            dr["ViewJZ-šírka"] = result.geometry.viewport.southwest.lat;
                            dr["ViewJZ-dížka"] = result.geometry.viewport.southwest.lng;
                            dt.Rows.Add(dr);
                            // AcceptChanges marks the rows as unchanged, so the table carries no
                            // pending additions.
                            dt.AcceptChanges();
                        }
                        // The new table replaces the field only when the status is 'OK'.
                        dataTable = dt;
                    }
                }
            return;
               
            }
            catch (WebException ex)
            {
                // When the server sent an error body it is read, and then the original exception
                // is rethrown to the caller; other exception types pass through untouched.
                WebResponse errorResponse = ex.Response;
                if (errorResponse != null)
                {
                    using (Stream responseStream = errorResponse.GetResponseStream())
                    {
                        StreamReader reader = new StreamReader(responseStream, Encoding.GetEncoding("utf-8"));
                        string errorText = reader.ReadToEnd();
                       
                    }
                }
                throw;
            }

        }
    }
}
