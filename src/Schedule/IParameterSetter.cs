using System;
using System.Reflection;

namespace Schedule {
	/// <summary>
	/// Summary description for ParameterSetter.
	/// </summary>
	/// 
	//allows for custom Parameter Getters
	public interface IParameterSetter {
		void reset();

		/// <summary>
		/// Returns true when it has supplied a value for the parameter at ParameterLoc. The value
		/// comes back through the ref argument.
		/// </summary>
		bool GetParameterValue(ParameterInfo pi, int ParameterLoc, ref Object parameter);
	}
}
