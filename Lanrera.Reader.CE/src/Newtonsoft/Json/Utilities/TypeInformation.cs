/*
 * Holds a Type together with its PrimitiveTypeCode in a plain object whose two properties can both
 * be set.
 */
using Newtonsoft.Json.Serialization;
using System;
using System.Numerics;
using System.Runtime.Versioning;
namespace Newtonsoft.Json.Utilities {
    internal class TypeInformation {
        public Type Type { get; set; }
        public PrimitiveTypeCode TypeCode { get; set; }
        public TypeInformation() { }
        static TypeInformation() { }
    }
}
