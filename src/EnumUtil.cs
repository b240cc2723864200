/*
 * Converts between enum values, their numbers and their names.
 */
using System;

public class EnumUtil
{
	public EnumUtil ()
	{
	}
	
	public static uint getEnumValue<T>(T value)
	{
		T eValue = ((T)Enum.Parse(typeof(T), value.ToString()));
		// An enum's hash code is its underlying value's hash, which for an int-backed enum is the
		// number itself. A member valued 5 gives 5u.
		uint idValue = (uint)eValue.GetHashCode();
		return idValue;
	}
	
	public static T getEnum<T>(string value)
	{
		// The match ignores case, so "red" finds Red. An unknown name throws ArgumentException.
		T result = (T)Enum.Parse( typeof(T), value, true );
		return result;	
	}
}
