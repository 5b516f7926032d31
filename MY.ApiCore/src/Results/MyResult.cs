/*
 * Generic response wrapper carrying a value, a numeric id and a message, marked for DataContract
 * serialization.
 */
using System.Runtime.Serialization;

namespace MY.ApiCore.Results
{
    [DataContract]
    public class MyResult<T>
    {
        [DataMember]
        public T? Value { get; set; }
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// With no arguments it yields id 0, message "Success", and the default of T as Value.
        /// </summary>
        public MyResult(int id = 0, string message = "Success", T? result = default(T))
        {
            Id = id;
            Message = message;
            Value = result;
        }
    }
}
