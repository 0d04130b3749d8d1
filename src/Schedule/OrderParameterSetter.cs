using System.Reflection;

namespace Schedule
{
    /// <summary>
    /// Interface for enabling callback like methods
	/// to enable users to set parameters that could not be 
	/// done statically
    /// </summary>
    public class OrderParameterSetter : IParameterSetter
	{
        /// <summary>
        /// Contruct using a list of parameters that should be set in sequence
        /// </summary>
        /// <param name="_Params">list of parameters</param>
		public OrderParameterSetter(params object [] _Params)
        {
            _ParamList = _Params;
        }

		private object[] _ParamList;
		private int _counter = 0;

		#region IParameterSetter Members

		/// <summary>
		/// Must be called before each method call, or numbering continues from the previous call.
		/// </summary>
		public void reset()
		{
			_counter = 0;
		}
		/// <summary>
		/// Values are handed out in construction order, whatever the parameter's name or position.
		/// Returns false once all are used, so other setters can answer.
		/// </summary>
		public bool GetParameterValue(ParameterInfo pi, int ParameterLoc, ref object parameter)
		{
			if(_counter >= _ParamList.Length)
			{
				return (false);
			}

			parameter = _ParamList[_counter++];
			return (true);
		}

		#endregion
	}

    /// <summary>
    /// Implementation of <see cref="IParameterSetter"/> which allows
    /// the user to set parameters by name
    /// </summary>
	public class NamedParameterSetter : IParameterSetter
	{
        private System.Collections.Hashtable _Params;

        /// <summary>
        /// construct using a hashtable of parameterName, ParameterValue pairs
        /// </summary>
        /// <param name="Params"></param>
        public NamedParameterSetter(System.Collections.Hashtable Params)
        {
            _Params = Params;
        }

        #region IParameterSetter Members

        public void reset()
        {
            // Nothing to do
        }
        /// <summary>
        /// Returns false for names missing from the table and leaves parameter untouched.
        /// </summary>
        public bool GetParameterValue(ParameterInfo pi, int ParameterLoc, ref object parameter)
        {
            string Name = pi.Name;

            if(!_Params.ContainsKey(Name))
            {
                return(false);
            }

            parameter = _Params[Name];
            return(true);
        }
        #endregion
    }
}
