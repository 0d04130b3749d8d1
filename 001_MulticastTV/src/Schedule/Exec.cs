namespace Schedule {
	/// <summary>
	/// Call target that takes no parameters and returns its result as object. Exec2 gets its
	/// parameter values from an IParameterSetter.
	/// </summary>
	internal delegate object Exec();

	internal delegate object Exec2(IParameterSetter Params);
}
