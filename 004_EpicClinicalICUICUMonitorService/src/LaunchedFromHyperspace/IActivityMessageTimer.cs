namespace Epic.Clinical.ICU.ICUMonitor.Services.LaunchedFromHyperspace
{
	/// <Synopsis>
	/// This class is used to set a timer tick count and notifies the receiver handler about</br>
	/// the timeout datas to be sent between epic monitor and the clinical manager.
	/// </Synopsis>
	internal interface IActivityMessageTimer
	{
		/// <summary>
		/// 
		/// </summary>
		void Send();
		/// <summary>
		/// 
		/// </summary>
		void Start();
		/// <summary>
		/// 
		/// </summary>
		void Stop();
	}
}
