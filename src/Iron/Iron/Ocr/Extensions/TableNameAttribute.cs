/*
 * Names the storage table for a class. TableModel.TableName reads it and falls back to the type
 * name when it is absent.
 */
using System;

namespace Iron.Ocr.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    internal class TableNameAttribute : Attribute
    {
        private readonly string _name;
        public string Name => _name;

        public TableNameAttribute(string name)
        {
            this._name = name;
        }
    }
}
