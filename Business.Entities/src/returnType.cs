/*
 * Two values, Single and List, serialized by name through EnumMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Business.Entities
{
    [Serializable]
    [DataContract]
    public enum returnType
    {

        [EnumMember]
        Single,
        [EnumMember]
        List
    }
}
