/*
 * Reply envelope that Routines.Get deserializes replies into before returning Result.
 */
using System.Collections.Generic;

namespace ObriZa.OdooService
{
    public class OdooResponse<T>
    {
        public string JsonRpc { get; set; }
        public int Id { get; set; }
        public List<T> Result { get; set; }
    }
}
