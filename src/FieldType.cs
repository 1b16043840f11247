using System;

/// <summary>
/// Kind of a block's field, as the safety compiler marks it.
/// </summary>
public enum FieldType { Input, Output, Internal, Constant }

/// <summary>
/// Marks a field of a block with its kind and, for a constant, its value. Nothing reads it back.
/// </summary>
public class __FieldAttribute : Attribute {
    public __FieldAttribute(FieldType fieldType, int value, int arg2, int arg3, bool flag) {
    }
}
