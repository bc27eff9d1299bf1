/*
 * Reads a typed column from a data record and returns defaultValue for a null record or a DBNull
 * field; otherwise it converts the value through SafeCast.GetDBValue.
 */
using System;
using System.Data;

namespace WeldeMex.PriteRel.Lib
{
	public static class Extensions
	{
		public static T GetDataValue<T>(this IDataRecord record, string fieldName, T defaultValue = default(T))
		{
			if (record != null && record[fieldName] != DBNull.Value)
			{
				return SafeCast.GetDBValue(record[fieldName], defaultValue);
			}
			return defaultValue;
		}
	}
}
