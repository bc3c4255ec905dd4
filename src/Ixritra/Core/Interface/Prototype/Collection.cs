using System;
using System.Linq;
using Ixritra.SWIG.Geolib; 

namespace Ixritra.Core.Interface.Prototype
{
    /// <summary>
    /// VV wrapper base collection class
    /// </summary>
    public abstract class Collection : NonGuiTranslateClass
    {
        /// <summary>
        /// Returns any of the recognized Ixritra Data Primitives ( sometimes referred to as 'Types').
        /// </summary>
        /// <param name="type"></param>
        /// <returns> returns the Ixritra 'DataPrimitive' from the System.Type.Name.</returns>
        public virtual Data.DataType GetIxritraType(System.Type type)
        {
            // Matches on the short type name only, so any type with the same name maps the same
            // way. Boolean and Char both map to BYTE, and unlisted types map to Variable.
            switch (type.Name)
            {
                case "Boolean":
                    return Data.DataType.BYTE;
                
                case "Char":
                    return Data.DataType.BYTE;
                
                case "Byte":
                    return Data.DataType.BYTE;
                
                case "SByte":
                    return Data.DataType.SBYTE;
                
                case "Int16":
                    return Data.DataType.SHORT;
                
                case "UInt16":
                    return Data.DataType.USHORT;
                
                case "Int32":
                    return Data.DataType.INT;
                
                case "UInt32":
                    return Data.DataType.UINT;
                
                case "Int64":
                    return Data.DataType.LONG;
                
                case "UInt64":
                    return Data.DataType.ULONG;
                
                case "Single":
                    return Data.DataType.FLOAT;
                
                case "Double":
                    return Data.DataType.DOUBLE;
                
                default:
                    return Data.DataType.Variable;
            }
        }

        /// <summary>
        /// Returns the Ixritra SWIG Data Primitive ( sometimes referred to as 'Types').
        /// </summary>
        /// <param name="EType"></param>
        /// <returns></returns>
        public virtual short GetIxritraSwigType(Data.DataType EType)
        {
            // Only INT, FLOAT and DOUBLE have native codes here; any other type, including those
            // from GetIxritraType, throws. In effect Vector<T> supports only Int32, Single and
            // Double.
            switch (EType)
            {
                case Data.DataType.INT:
                    return 3;

                case Data.DataType.FLOAT:
                    return 4;

                case Data.DataType.DOUBLE:
                    return 5;

                default:
                    throw new SwitchOnEnumerationNotImplemented(EType);
            }
        }
    }
}
