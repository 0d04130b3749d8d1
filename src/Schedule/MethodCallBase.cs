using System.Reflection;
namespace Schedule
{
    /// <summary>
    /// Base class for MethodCall classes, implements the management
	/// of parameter setters
    /// </summary>
	public class MethodCallBase
	{
		private ParameterSetterList _ParamList = new ParameterSetterList();

        /// <summary>
        /// List of assigned ParameterSetters
        /// </summary>
        public ParameterSetterList ParamList
        {
            get { return(_ParamList); }
        }

        // get a parameter List with parameters for the given method. No extra paramter setter is given
		protected object [] GetParameterList(MethodInfo Method)
		{
			// Reset first so every execution fills parameters from the start. Without it a second
			// call would continue where the first stopped.
			ParamList.reset();
			return(ParamList.GetParameters(Method));
		}
        // get a parameter List with parameters for the given method. An extra paramterSetter object is given
        // for use after the ParameterSetterList. The parameters of this setter are used as a last resort
		protected object [] GetParameterList(MethodInfo Method, IParameterSetter Params)
		{
			// Only the list is reset. The extra setter is used as passed, so resetting it is up to
			// the caller.
			ParamList.reset();
			return(ParamList.GetParameters(Method, Params));
		}
	}
}
