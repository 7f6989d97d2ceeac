/*
 * Holds a batch lookup response whose Found and NotFound lists are deserialized straight into Tert
 * objects. On a parse exception, Parse returns an object with only ErrorMessage set, leaving both
 * lists null; JSON that is just null yields a null result.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SyraVik
{
    public class ResponseTertMFinante
    {
        public int Cod { get; set; }
        public string Message { get; set; }
        public List<Tert> Found { get; set; }
        public List<Tert> NotFound { get; set; }
        public string ErrorMessage { get; set; }
        public string CorrelationId { get; set; }
        public static ResponseTertMFinante Parse(string jsonData)
        {
            try
            {
                return JsonConvert.DeserializeObject<ResponseTertMFinante>(jsonData);
            }
            catch (Exception e)
            {
                ResponseTertMFinante res = new ResponseTertMFinante();
                res.ErrorMessage = e.Message;
                return res;
            }
        }
    }
}
