using System.Reflection;
using System.Collections;

namespace Schedule
{
    /// <summary>
    /// helper class to handle a list of ParamterSetters
    /// </summary>
	public class ParameterSetterList
	{
		private ArrayList _List = new ArrayList();

        /// <summary>
        /// Add a ParameterSetter to the list
        /// </summary>
        /// <param name="setter"></param>
		public void Add(IParameterSetter setter)
		{
			_List.Add(setter);
		}

        /// <summary>
        /// Put all ParameterSetters in a list and return the list
        /// </summary>
        /// <returns></returns>
		public IParameterSetter [] ToArray()
		{
			return((IParameterSetter [])_List.ToArray(typeof(IParameterSetter)));
		}

        /// <summary>
        /// Caller all ParameterSetters reset() method
        /// </summary>
		public void reset()
		{
			// Position-based setters need this before each call to start again at their first
			// value.
			foreach(IParameterSetter setter in _List)
			{
				setter.reset();
			}
		}

        /// <summary>
        /// Create the parameters for the given Method
        /// </summary>
        /// <param name="Method">Method for which to retrieve the parameterList</param>
        /// <returns>The parameterList of the given Method
        /// using the assigned setters
        /// </returns>
        public object [] GetParameters(MethodInfo Method)
        {
			
            ParameterInfo [] Params = Method.GetParameters();
			object [] ParamList = new object[Params.Length];

            for (int i=0; i < Params.Length; i++)
            {
				// Parameters no setter supplies stay null. Invoke then passes null, or a zero
				// value for value types.
				SetValue(Params[i], i, ref ParamList[i]);
            }
			return(ParamList);
        }

        /// <summary>
        /// Create the parameters for the given Method
        /// </summary>
        /// <param name="Method">Method for which to retrieve the parameterList</param>
        /// <param name="LastSetter">Last ParameterSetter to use if none of the setters
        /// have supplied a ParameterValue</param>
        /// <returns>The parameterList of the given Method
        /// using the assigned setters
        /// </returns>
        public object [] GetParameters(MethodInfo Method, IParameterSetter LastSetter)
        {
			
            ParameterInfo [] Params = Method.GetParameters();
			object [] ParamList = new object[Params.Length];

            for (int i=0; i < Params.Length; i++)
            {
				if(!SetValue(Params[i], i, ref ParamList[i]))
				{
					// Its return value is ignored, so the entry stays null if it has nothing
					// either. LastSetter must not be null whenever a parameter goes unfilled.
					LastSetter.GetParameterValue(Params[i], i, ref ParamList[i]);
				}
            }
			return(ParamList);
        }
		/// <summary>
		/// Setters are asked in the order they were added, and the first to return true wins. A
		/// position-based setter early in the list answers every parameter until its values run
		/// out.
		/// </summary>
		private bool SetValue(ParameterInfo Info, int i, ref object Value)
		{
			foreach(IParameterSetter setter in _List)
			{
				if(setter.GetParameterValue(Info, i, ref Value))
				{
					return(true);
				}
			}
			return(false);
		}
	}
}
