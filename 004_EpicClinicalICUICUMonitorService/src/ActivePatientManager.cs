using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ServiceObjects;
using DorroRio.Communication;
using DorroRio.Services.SignalR;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using System.Diagnostics;

using CNC = Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
	public class ActivePatientManager : IActivePatientManager
	{
		private class RequestPatientClearArgs : RequestPatientChangeArgs
		{
		}

		//the singleton APM instance
		private static ActivePatientManager _Instance;
		public static ActivePatientManager Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new ActivePatientManager();
				}
				return _Instance;
			}
		}

		// the database id of the current active patient.
		// only the apm can change this value. this is to ensure that patient change requests are properly handled
		private PatientIdentification ActivePatient { get; set; }

		// the GetPatientInfoResponse info about the current active patient roomed in this monitor
		private GetPatientInfoResponse ActivePatientInfo { get; set; }

		private DateTime _lastFullReloadOfActivePatient;

		/// <summary>
		/// This is the newest request. Every packet except this one is treated as superseded.
		/// </summary>
		private PatientChangeRequestPacket _lastRequestIssued;

		//let objects know if we are changing the patient
		private ReaderWriterLock PatientLock { get; set; }

		private ScheduledBackgroundJobKey _getCurrentPatientInfoKey;

		/// <summary>
		/// Each refresh run sends LastFullReload, so the server can tell how much of the patient's
		/// info to return.
		/// </summary>
		private readonly TimeSpan GET_PATIENT_INFO_REFRESH_INTERVAL = TimeSpan.FromMinutes(1);

		private object _hyperspaceStateChangeLock = new object();
		private ApplicationState _hyperspaceState;
		//actions under _hyperspaceStateChangeLock:
		//  favor sorting through packets for hyperspace first
		//  read _hyperspaceState and change it
		//  act on hyperspace packet queue only when setting _hyperspaceState
		//  ensure packets are correct given _hyperspaceState before unlocking 

		private Dictionary<PatientIdentification, PatientChangeRequestPacket> _packetsInFlight;
		//actions under _packetsInFlight lock:
		//  pass info based on package status
		//  grab current packet properties

		private ServiceObject _ActivePatientInfoWrapper;

		//this constructor is used by the singleton
		private ActivePatientManager()
		{
			Initialize();
			_FireEventLogic = NotificationManager.FireEvent;
			_PushToUIThreadLogic = MonitorUtilities.PushToUIThread<object, bool>;
			// Each delegate reads the integration agent when it is called, so the agent current at
			// that moment is used.
			_GetIsIntegratedWithClient = () =>
			{
				return CNC.IntegrationAgent.HasActiveIntegration;
			};
			_GetHyperspaceActivePatientID = () =>
			{
				return CNC.IntegrationAgent.ClientAgent.ActivePatientID;
			};
			_HyperspaceAgentPreCheckPatientChangeRequest = () =>
			{
				return CNC.IntegrationAgent.ClientAgent.PreCheckPatientChangeRequest;
			};
			_GetIntegrationType = () =>
			{
				return CNC.IntegrationAgent.ClientAgent.IntegrationType;
			};
			_ServiceLayerInstance = ServiceLayer.Instance;
			_ScheduledBackgroundJobManagerInstance = ScheduledBackgroundJobManager.Instance;
		}

		//this constructor is used in the APM testing infrastructure
		internal ActivePatientManager(Action<MonitorEvent> FireEventLogic,
			Func<Func<object, bool>, object, bool> PushToUIThreadLogic,
			Func<bool> GetIsIntegratedWithClient,
			Func<CNC.ClientType> GetIntegrationType,
			Func<string> GetHyperspaceActivePatientID,
			Func<Func<PatientIdentification, bool>> HyperspaceAgentPreCheckPatientChangeRequest,
			IServiceLayer ServiceLayerInstance,
			IScheduledBackgroundJobManager ScheduledBackgroundJobManagerInstance)
		{
			Initialize();
			_FireEventLogic = FireEventLogic;
			_PushToUIThreadLogic = PushToUIThreadLogic;
			_GetIsIntegratedWithClient = GetIsIntegratedWithClient;
			_GetIntegrationType = GetIntegrationType;
			_GetHyperspaceActivePatientID = GetHyperspaceActivePatientID;
			_HyperspaceAgentPreCheckPatientChangeRequest = HyperspaceAgentPreCheckPatientChangeRequest;
			_ServiceLayerInstance = ServiceLayerInstance;
			_ScheduledBackgroundJobManagerInstance = ScheduledBackgroundJobManagerInstance;
		}

		private void Initialize()
		{
			AvailableViews = new List<View>();
			PatientLock = new ReaderWriterLock();
			// Empty strings in both the identifier and PatientID mean "no active patient"
			// throughout this class.
			ActivePatient = new PatientIdentification("", "", "");
			ActivePatientInfo = new GetPatientInfoResponse();
			ActivePatientInfo.PatientID = "";
			_packetsInFlight = new Dictionary<PatientIdentification, PatientChangeRequestPacket>();
			_ActivePatientInfoWrapper = new ServiceObject(null, "");
			// The wrapper and ActivePatientInfo must refer to the same object. UpdateActivePatient
			// keeps them in step.
			_ActivePatientInfoWrapper.Value = ActivePatientInfo;
			PatientSpecificViewExistsAsDefault = false;
		}

		public bool LookUpPatientFromBed
		{
			get
			{
				// The bed decides the patient only on a bedside monitor whose integrated client is
				// not Active.
				return IsBedsideMonitor && !HyperspaceControlsSelectedPatient;
			}
		}

		private bool HyperspaceControlsSelectedPatient
		{
			get { return IntegratedWithClient && (_hyperspaceState == ApplicationState.Active); }
		}

		//some operations should be blocked during a patient switch. this lock determines when such a switch is taking place
		public bool IsPatientChangeInProgress
		{
			get
			{
				//the current thread (such as when the PatientInfo response is received) may
				//already hold the writer lock, which means it is changing patients itself
				if (PatientLock.IsWriterLockHeld) return true;

				try
				{
					// The zero timeout makes this a probe. It throws ApplicationException at once
					// if the lock is taken. Readers held on other threads, such as a GetSnapshot
					// in progress, also make the probe fail, so this reports true then as well.
					PatientLock.AcquireWriterLock(0);
					PatientLock.ReleaseWriterLock();
					return false;
				}
				catch (ApplicationException)
				{
					//writer lock is not currently available, which means patient change is running
					return true;
				}
			}
		}

		//a cache of the Views the currently logged in user can see
		public List<View> AvailableViews { get; set; }

		public bool IsBedsideMonitor { get; set; }

		public string UserID { get; set; }

		public LoginMechanism LoginMode { get; set; }

		public bool PatientSpecificViewExistsAsDefault { get; set; }

		public ActivePatientSnapshot GetSnapshot()
		{
			// The snapshot is built from Clone copies taken under the reader lock, so a later
			// patient switch does not change what the caller holds.
			PatientLock.AcquireReaderLock(-1);

			var retVal = new ActivePatientSnapshot(ActivePatient.Clone(), ActivePatientInfo.Clone());


			PatientLock.ReleaseReaderLock();

			return retVal;
		}

		/// <summary>
		/// Often, a caller will want to request a patient change logically out of sync: a caller may want to
		/// trigger patient change asynchronously. But, as long as rest of the patient change logic is asynch,
		/// we can wrap all internal logic with a call to this function in order to ensure the patient change logic
		/// begins execution immediately.
		/// </summary>
		/// <param name="args">Patient identifier and info of the request</param>
		/// <returns>True if the request could inform the active patient (regardless of whether it specifically did)</returns>
		public bool RequestPatientChange(RequestPatientChangeArgs args)
		{
			Func<object, bool> action = (argument) =>
			{
				return RequestPatientChangeCore((RequestPatientChangeArgs)argument);
			};
			// All request handling runs through the UI-thread push, and its return value is passed
			// back to the caller unchanged.
			bool result = _PushToUIThreadLogic(action, args);
			return result;
		}

		private bool RequestPatientChangeCore(RequestPatientChangeArgs args)
		{			
			// A request must be exactly one of three kinds: a specific patient, a bed check with
			// an empty ID, or a clear made through ClearActivePatient.
			if (args.ForcePatientInBedCheck && !string.IsNullOrEmpty(args.PatientIdentifier.PatientID))
			{
				throw new ArgumentException("ForcePatientInBedCheck is mutually exclusive from requesting a specific patient.");
			}
			if (string.IsNullOrEmpty(args.PatientIdentifier.PatientID) &&
				!(args is RequestPatientClearArgs) &&
				!args.ForcePatientInBedCheck)
			{
				throw new ArgumentException("Requesting the patient in bed requires the ForcePatientInBedCheck flag. Clearing the patient requires calling ClearActivePatient.");
			}

			PatientChangeRequestPacket packet;
			LockCookie? lockCookie = null;

			//It isn't known beforehand whether a request will beget a new packet,
			//so the locks can't be scoped with using statements here.
			//The two finally clauses, though, ensure clean up occurs.

			if (!RequestMayAffectActivePatient(args))
			{
				lock (_hyperspaceStateChangeLock)
				{
					// The requested patient is already active here. The launch uses the snapshot's
					// info, so the client is pointed back at the patient this monitor already
					// shows.
					if (_hyperspaceState == ApplicationState.Active)
					{
						var ap = GetSnapshot();
						if (ap.HasPatient) {
							//send a request to change patients in hyperspace even though
							//Monitor won't change its active patient based on the request
							FireLaunchPatientInIntegratedClient(ap.ActivePatientInfo, args);
						}

					}
				}
				MessageLogging.Log(string.Format("APM: {0} request rejected: request would not change active patient.",
					args.PatientIdentifier),
					TraceEventType.Verbose,
					LogEntryType.Browse);
				return false;
			}
			PatientLock.AcquireReaderLock(-1);
			// UpgradeToWriterLock can give up the reader lock while it waits for the writer lock.
			// Another writer may therefore change ActivePatient between the
			// RequestMayAffectActivePatient check and this point.
			lockCookie = PatientLock.UpgradeToWriterLock(-1);
			try
			{
				lock (_packetsInFlight)
				{
					// At most one live packet exists for each identifier. A Stale entry for the
					// same identifier is overwritten by the assignment below.
					if (_packetsInFlight.ContainsKey(args.PatientIdentifier) && _packetsInFlight[args.PatientIdentifier].Status != PacketStatus.Stale)
					{
						//A packet with this patient is already in process. Request can be ignored
						MessageLogging.Log(string.Format("APM: {0} request accepted: already loading patient.",
							args.PatientIdentifier),
							TraceEventType.Verbose,
							LogEntryType.Browse);
						return true;
					}
					packet = new PatientChangeRequestPacket(args);
					// This is set before the clear branch and before the duplicate test passes. So
					// from here on, every older packet fails IsPacketStale when its patient info
					// arrives or its approval comes in.
					_lastRequestIssued = packet;

					//all request are regarded as packets for scaffolding ease
					//but clear requests skip the patient info lookup step
					if (args is RequestPatientClearArgs)
					{
						if (string.IsNullOrEmpty(args.PatientIdentifier.PatientID))
						{
							//Stale prior packets, issue a patient change
							//it's not technically a true patient change event, but we want the code to react to an active patient change regardless
							CompletePatientChange(packet);

							//we do not want to ask Hyperspace if they approve:
							//They can't know this request is in process, so it would be stuck in limbo
							//We know it's safe to clean the packets without informing Hyperspace,
							//because since the user has already approved the request
							CleanPackets((currentPacket) => true);
							
							MessageLogging.Log(string.Format("APM: {0} request accepted: clearing active patient.",
								args.PatientIdentifier),
								TraceEventType.Verbose,
								LogEntryType.Browse);
							return true;

						}
						else
						{
							throw new ArgumentException("Clear requests cannot have a PatientIdentifier.");
						}
					}

					_packetsInFlight[args.PatientIdentifier] = packet;

					//downgrade the lock to prevent starving other threads while the
					//patient info is loaded
					if (GetLockCookieFromNullable(lockCookie, out var cookie)) {
						PatientLock.DowngradeFromWriterLock(ref cookie);
					}

					//we can't respond in time to a future request if we don't give up a writer lock
					lockCookie = null;						
				}
				LoadNewPatientInfo(packet);
			}
			finally
			{
				// This runs on every exit, including the early returns and the ArgumentException
				// for a clear request that has a patient ID. The writer lock is always downgraded
				// before the single reader lock is released.
				if (GetLockCookieFromNullable(lockCookie, out var cookie)) {
					PatientLock.DowngradeFromWriterLock(ref cookie);
				}
				lockCookie = null;
				if (PatientLock.IsReaderLockHeld)
				{
					PatientLock.ReleaseReaderLock();
				}			
			}
			MessageLogging.Log(string.Format("APM: {0} request accepted: new request started.",
				args.PatientIdentifier),
				TraceEventType.Verbose,
				LogEntryType.Browse);
			return true;
		}

		private void FireLaunchPatientInIntegratedClient(GetPatientInfoResponse patient, RequestPatientChangeArgs args)
		{
			// Integration types other than the three handled here send nothing to the client.
			CNC.ClientType integrationType = _GetIntegrationType();
			if (integrationType == CNC.ClientType.HyperdriveClient) {
				var newPatientArgs = new CNC.PatientChangeArgs()
				{
					MonitorActivityMessage = args.MonitorActivityMessage,
					InternalPatientID = patient.PaddedPatientID,
					Source = args.PatientChangeSource,
					PatientDAT = patient.PatientDAT
				};
				newPatientArgs.SetCustomActivityArgs(args.ExtraArguments);

				FireEventOnApplicationDispatcher(new MonitorEvent(MonitorEventTypes.Hyperdrive_PatientOpen,
					args.PatientIdentifier,
					string.Empty,
					newPatientArgs));
			}
			else if (integrationType == CNC.ClientType.HyperspaceClient || integrationType == CNC.ClientType.HyperspaceViaWarpDriveClient)
			{
				FireEventOnApplicationDispatcher(new MonitorEventWithActivity(MonitorEventTypes.Hyperspace_LaunchPatientChart,
					args.PatientIdentifier,
					"DAT=" + patient.PatientDAT + "^" + args.ExtraArguments,
					TimeUtilities.Now,
					PatientContextEnum.Null,
					patient.PaddedPatientID,
					args.MonitorActivityMessage,
					args.PatientChangeSource));
			}
		}

		/// <summary>
		/// Determines whether a request could influence the active patient object.
		/// If true, a *patient change* is not neccessarily warranted, rather a method is needed
		/// to check hyperspace's awareness and whether we need to load a new AP.
		/// If the request does not affect the AP, it is safe to not inform Hyperspace, since
		/// the request wouldn't determine the selected patient.
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		private bool RequestMayAffectActivePatient(RequestPatientChangeArgs args)
		{
			// A bed check with no patient ID always goes ahead, because the server has to say who
			// is in the bed.
			if (LookUpPatientFromBed || args.ForcePatientInBedCheck)
			{
				//in this case, we need to check if bed  matches AP
				if (string.IsNullOrEmpty(args.PatientIdentifier.PatientID)) {
					return true;
				}
			}

			//we may be checking against or about to change the AP, protect state
			PatientLock.AcquireReaderLock(-1);

			//if the requested patient is already the active patient, the request only
			//matters when another packet for a different patient is still pending
			lock (_packetsInFlight)
			{
				try
				{
					// This returns false only when the requested patient is already active and no
					// other packet that is not Stale is pending. In that case a request for the
					// current patient is redundant.
					if (ActivePatient.Equals(args.PatientIdentifier))
					{
						if (_packetsInFlight.Count > 0)
						{
							//we need to check whether another packet is pending with a new patient
							foreach (PatientIdentification identifier in _packetsInFlight.Keys)
							{
								if (!identifier.Equals(args.PatientIdentifier))
								{
									if (!PacketHasGivenStatus(identifier, PacketStatus.Stale))
									{
										return true;
									}
								}

							}
							return false;
						}
						else
						{
							return false;
						}
					}
				}
				finally
				{
					//conditional expression requires manually releasing lock
					PatientLock.ReleaseReaderLock();
				}
			}

			return true;
		}

		private void LoadNewPatientInfo(PatientChangeRequestPacket packet)
		{
			var loadPatientInfo = new BackgroundThread<GetPatientInfoArgs, GetPatientInfoResponse>(RunLoadPatientInfo);
			loadPatientInfo.ThreadCompleted += CompleteLoadNewPatientInfo;
			loadPatientInfo.ThreadContext = packet;
			var commandParams = BuildGetPatientInfoParameters(packet.RequestArguments.PatientIdentifier);
			packet.Status = PacketStatus.RequestingPatientInfo;
			loadPatientInfo.Run(new GetPatientInfoArgs()
			{
				PatientIdentifier = packet.RequestArguments.PatientIdentifier,
				CommandParameters = commandParams
			});
		}

		private string BuildGetPatientInfoParameters(PatientIdentification patientIdentifier)
		{
			PatientLock.AcquireReaderLock(-1);
			// The result is a list of key=value pairs, each ending in '^'. For example, requesting
			// "123" while "45" is active, without bed lookup, gives
			// "OverridePatientID=123^CurrentPatientID=45^", followed by the optional fields and
			// LastFullReload.
			try
			{
				string commandParams = "";

				//patient id overriden
				string patientID = patientIdentifier.PatientID;
				// Under bed lookup, no patient ID is forced, so the server resolves the patient
				// from the bed.
				if (!string.IsNullOrEmpty(patientID) && !LookUpPatientFromBed)
				{
					commandParams += "OverridePatientID=" + patientID + "^";
				}

				if (!string.IsNullOrEmpty(ActivePatient.PatientID))
				{
					commandParams += "CurrentPatientID=" + ActivePatient.PatientID + "^";
				}

				//Pass the patient lookup method
				//The monitor response may be null, which signifies the monitor
				//can work in this mode and no other configurations have told it otherwise
				var monitorResponse = _ServiceLayerInstance?.InitializationInfo;
				if (monitorResponse != null){
					commandParams += "PatientLookupMethod=" + monitorResponse.PatientLookupMethod.ToString() + "^";
				}

				//user if we have one and currently based on the view
				if (!string.IsNullOrEmpty(UserID) && (LoginMode == LoginMechanism.Basic || LoginMode == LoginMechanism.LDAP))
				{
					//We need to determine if the current context is not controlled by the ICU monitor
					//in which case we want to get BTG information
					var currentContextIsICUMonitorControlled = AvailableViews.Contains(View.Bedside)
					|| AvailableViews.Contains(View.ObservationMonitoring)
					|| AvailableViews.Contains(View.CentralMonitoring)
					|| AvailableViews.Contains(View.ObservationDisplay);
					var currentContextRequiresBTG = AvailableViews.Contains(View.Canvas);
					if (!currentContextIsICUMonitorControlled && currentContextRequiresBTG)
					{
						//in that case, request the break the glass view
						commandParams += "BTGView=34000^";
					}
				}


				//determine how recently we've loaded the PI
				var lastFullReload = _lastFullReloadOfActivePatient;

				//reset full load timer when there is a new active patient,
				//as they require a full reload from the server
				if (string.IsNullOrEmpty(ActivePatient.PatientID) || !ActivePatient.Equals(patientIdentifier))
				{
					// A different or absent active patient sends
					// ServiceLayer.InitialCacheDateTimeUTC instead, which requests a full reload.
					lastFullReload = ServiceLayer.InitialCacheDateTimeUTC;
				}
				else if (ActivePatientInfo != null)
				{
					//for current patients, we send whether they previously had no MTZ Enc as an optimization
					commandParams += "HasMTZEncounter=" + ActivePatientInfo.HasMTZEncounter.ToString() + "^";
				}

				//We need to send this regardless to serverside in the case of switching
				//back and forth between patients. But, When we are already on the same patient
				//we maintain the previously recorded LastFullReload value
				commandParams += "LastFullReload=" + lastFullReload.ToUniversalTime().ToString("u") + "^";

				return commandParams;
			}
			finally
			{
				PatientLock.ReleaseReaderLock();
			}
		}

		private GetPatientInfoResponse RunLoadPatientInfo(GetPatientInfoArgs getPatientInfoArgs)
		{
			return _ServiceLayerInstance.ExecuteCommand("PatientInfo",
				getPatientInfoArgs.CommandParameters,
				string.Empty,
				true,
				(Dispatcher)null,
				-1,
				true,
				(object[])null,
				getPatientInfoArgs.PatientIdentifier.Environment) as GetPatientInfoResponse;
		}

		private void CompleteLoadNewPatientInfo(ThreadResults<GetPatientInfoResponse> results)
		{
			PatientChangeRequestPacket packet = results.ThreadContext as PatientChangeRequestPacket;

			if (packet == null) return;

			//Bad responses - invalid patient id, lost connection, WDS error, versioning
			if (results.Error != null || results.Result == null)
			{
				packet.Status = PacketStatus.Stale;
				PrunePacket(packet.RequestArguments.PatientIdentifier);
				return;
			}

			//the request results could have come back slowly
			if (IsPacketStale(packet)) return;

			//all is good
			packet.PatientInfo = results.Result;

			//if we lookup patient from the bed, we use the patient and CSN from the response
			if (LookUpPatientFromBed || packet.ForcePatientInBedCheck)
			{
				// Under bed lookup, the packet's identifier is replaced with the patient and CSN
				// found in the bed. If the bed is empty, PatientID is empty, and
				// RequestHyperspacePatientChange approves it without asking the client.
				packet.RequestArguments.PatientIdentifier = new PatientIdentification(
					packet.PatientInfo.PatientID,
					packet.PatientInfo.PatientCSN,
					packet.RequestArguments.PatientIdentifier.Environment);
			}
			else
			{
				//otherwise only the CSN is taken from the response
				packet.RequestArguments.PatientIdentifier.PatientCSN = results.Result.PatientCSN;
			}
			
			packet.Status = PacketStatus.PatientInfoRecieved;
			RequestHyperspacePatientChange(packet);
		}

		private object RunPatientInfoRefresh(object activePatientIdentifier)
		{
			PatientIdentification pi = activePatientIdentifier as PatientIdentification;
			if (pi == null)
			{
				throw new ArgumentException("Input must be a PatientIdentification.");
			}

			var commandParams = BuildGetPatientInfoParameters(pi);
			return RunLoadPatientInfo(new GetPatientInfoArgs()
			{
				PatientIdentifier = pi,
				CommandParameters = commandParams
			});
		}

		private void CompletePatientInfoRefresh(ThreadResults<object> patientInfoResults)
		{
			// A failed refresh yields a null result and leaves the current info as it is. Nothing
			// is cleared on a failure.
			GetPatientInfoResponse response = patientInfoResults.Result as GetPatientInfoResponse;
			if (response == null)
			{
				//no result
				return;
			}
			PatientIdentification requestPatientargs = patientInfoResults.ThreadContext as PatientIdentification;
			if (requestPatientargs == null)
			{
				throw new ArgumentException("Input must be a PatientIdentification.");
			}


			bool clearPatient = false;
			PatientLock.AcquireWriterLock(-1);
			try
			{
				//If the refresh was for the current active patient, then merge it.
				//It is possible for a refresh to be slow, and a patient change to occur
				//in the meantime; those results are not merged into the new patient
				if (requestPatientargs.Equals(ActivePatient))
				{
					// The patient ID in the response differs from the active patient's when the
					// bed's patient changed. An empty ID in the response means the bed is now
					// empty, which leads to a clear instead of a change.
					if (ActivePatientInfo.PatientID == response.PatientID)
					{
						_ActivePatientInfoWrapper.Merge(response);
						// This is read after the merge through ActivePatientInfo, the same object
						// the wrapper holds as its Value. The next refresh sends it back as
						// LastFullReload.
						_lastFullReloadOfActivePatient = ActivePatientInfo.LastFullReload;
					}
					else
					{
						//This implies the active patient got unroomed
						//or another patient is now in the bed
						clearPatient = true;
					}
				}
			}
			finally
			{
				PatientLock.ReleaseWriterLock();
			}
			// The follow-up request is made only after the writer lock is released.
			// RequestPatientChange takes PatientLock again and is pushed to the UI thread.
			if (clearPatient)
			{
				var newRequestPatientargs = new PatientIdentification(response.PatientID, response.PatientCSN, requestPatientargs.Environment);
				if (!string.IsNullOrEmpty(newRequestPatientargs.PatientID))
				{
					RequestPatientChange(new RequestPatientChangeArgs()
					{
						PatientIdentifier = newRequestPatientargs
					});
				}
				else
				{
					ClearActivePatient();
				}
			}
		}

		/// <summary>
		/// Takes a current packet with its results or failure state loaded and decides if the RequestPatientChange was valid.
		/// If invalid, it will eventually queue an implicit stale update.
		/// If valid, it will request this new patient change
		/// </summary>
		/// <param name="packet"></param>
		private void RequestHyperspacePatientChange(PatientChangeRequestPacket packet)
		{
			lock (_hyperspaceStateChangeLock)
			{
				// When the client is not integrated or not Active, approval is granted at once,
				// and the change completes without a round trip.
				if (!IntegratedWithClient || _hyperspaceState != ApplicationState.Active)
				{
					packet.Status = PacketStatus.ApprovedByHyperspace;
				}
				else
				{
					//query hyperspace's approval while holding the state lock
					//to ensure that the answer it provides is relevant as of right now
					if (string.IsNullOrEmpty(packet.RequestArguments.PatientIdentifier.PatientID))
					{
						//it's possible we've just received the result of a query
						//we sent to determine the active patient
						//this is the return in that case
						packet.Status = PacketStatus.ApprovedByHyperspace;
					}
					else if (!_HyperspaceAgentPreCheckPatientChangeRequest().Invoke(packet.RequestArguments.PatientIdentifier))
					{
						//hyperspace has rejected this patient change
						packet.Status = PacketStatus.Stale;
					}
					else if (packet.RequestArguments.PatientIdentifier != null)
					{
						// a new patient is being requested
						// so any packets that haven't been accepted should be marked as
						// stale as they'll never have an opportunity to request and
						// get an ACK that they are the active patient
						CleanPackets((currentPacket) =>
						{
							return currentPacket.Status == PacketStatus.AwaitingHyperspace;
						});

						packet.Status = PacketStatus.AwaitingHyperspace;
					}
				}
			}

			//If we release the lock here and the next packet
			//has an effect, this one will end by being stale. If we didn't want to do
			//anything for this request, so be it. If we did, the next packet will
			//reengage this process. For now, we can assume that if we want to request a
			//patient change we have the PatInfoResponse before sending the request.
			EvaluateHyperspacePacketState(packet);
		}

		/// <summary>
		/// Performs the state specific logic for a now settled packet.
		/// </summary>
		/// <param name="packet"></param>
		private void EvaluateHyperspacePacketState(PatientChangeRequestPacket packet)
		{
			switch (packet.Status)
			{
				// The approval arrives later, when the client sends
				// Hyperspace_FinishedOpenActivity, which HandleMonitorEvent passes to
				// GrantHyperspaceApproval.
				case PacketStatus.AwaitingHyperspace:
					var requestArgs = packet.RequestArguments;
					var patientInfo = packet.PatientInfo;
					FireLaunchPatientInIntegratedClient(packet.PatientInfo, packet.RequestArguments);
					break;
				case PacketStatus.ApprovedByHyperspace:
					CompletePatientChange(packet);
					break;
				case PacketStatus.Stale:
					//hyperspace rejected the request, or a newer request superseded it
					PrunePacket(packet.RequestArguments.PatientIdentifier);
					// The cancel event carries the patient that is still active, so listeners
					// return to it.
					FireEventOnApplicationDispatcher(new MonitorEvent(MonitorEventTypes.ActivePatientChangeCancel, ActivePatient, string.Empty));
					break;
				case PacketStatus.Accepted:
					//do nothing, this request is finished
					break;
			}
			return;
		}

		public bool GrantHyperspaceApproval(PatientIdentification identifier)
		{
			lock (_packetsInFlight)
			{
				// This returns true only when a packet for exactly this identifier is waiting and
				// is still the latest request. A superseded packet is marked Stale and removed,
				// and the method returns false.
				bool packetAwaitingHyperspace = PacketHasGivenStatus(identifier, PacketStatus.AwaitingHyperspace);
				if (packetAwaitingHyperspace)
				{
					var packet = _packetsInFlight[identifier];
					if (IsPacketStale(packet))
					{
						return false;
					}
					packet.Status = PacketStatus.ApprovedByHyperspace;
					CompletePatientChange(packet);
				}
				return packetAwaitingHyperspace;
			}
		}

		internal void OnHyperspaceStateChanging(ApplicationState newState)
		{
			//new hyperspace events are granted awaiting hyperspace access
			//with this lock, which won't be granted until we have finished all
			//approvals/rejections from the current state
			lock (_hyperspaceStateChangeLock)
			{
				lock (_packetsInFlight)
				{
					//get a copy of packets
					List<PatientChangeRequestPacket>
						packetsToEvaluate = new List<PatientChangeRequestPacket>();
					switch (newState)
					{
						case ApplicationState.Active:

							//re-evaluate all packets in awaiting hyperspace state
							foreach (PatientIdentification identifier in _packetsInFlight.Keys)
							{
								if (PacketHasGivenStatus(identifier, PacketStatus.AwaitingHyperspace))
								{
									packetsToEvaluate.Add(_packetsInFlight[identifier]);
								}
							}
							foreach (PatientChangeRequestPacket packet in packetsToEvaluate)
							{
								// When the client becomes Active, waiting packets send their
								// launch request again, and the client's approval is still
								// required.
								EvaluateHyperspacePacketState(packet);
							}
							break;
						case ApplicationState.Inactive:
						case ApplicationState.Backgrounded:
							//pass all packets in awaiting hyperspace state as approved
							foreach (PatientIdentification identifier in _packetsInFlight.Keys)
							{
								if (PacketHasGivenStatus(identifier, PacketStatus.AwaitingHyperspace))
								{
									packetsToEvaluate.Add(_packetsInFlight[identifier]);
								}
							}
							foreach (PatientChangeRequestPacket packet in packetsToEvaluate)
							{
								// When the client is inactive or backgrounded, it cannot answer,
								// so waiting packets are approved on its behalf.
								packet.Status = PacketStatus.ApprovedByHyperspace;
								EvaluateHyperspacePacketState(packet);
							}
							break;
					}
				}
				// The state is changed only after every waiting packet has been settled for the
				// new state, and still under the lock. Other states only update the stored value.
				_hyperspaceState = newState;
			}
		}

		public void HandleMonitorEvent(MonitorEvent ev)
		{
			switch (ev.EventType)
			{
				case MonitorEventTypes.Hyperspace_FinishedOpenActivity:
					GrantHyperspaceApproval(ev.PatientIdentifier);
					break;
				case MonitorEventTypes.Hyperspace_ActivePatientChangeCancel:
					// A cancel from the client drops every waiting packet but leaves packets still
					// loading info alone.
					CleanPackets((currentPacket) => currentPacket.Status == PacketStatus.AwaitingHyperspace);
					FireEventOnApplicationDispatcher(new MonitorEvent(MonitorEventTypes.ActivePatientChangeCancel, ActivePatient, string.Empty));
					break;
			}
		}

		private void CompletePatientChange(PatientChangeRequestPacket packet)
		{
			Func<object, bool> action = (object p) =>
			{
				CompletePatientChangeCore((PatientChangeRequestPacket)p);
				return true;
			};
			_PushToUIThreadLogic(action, packet);
		}

		private void CompletePatientChangeCore(PatientChangeRequestPacket packet)
		{
			lock (_packetsInFlight)
			{
				if (IsPacketStale(packet))
				{
					return;
				}
				//change AP and PI, then clean up the remaining packets
				UpdateActivePatient(packet);

				packet.Status = PacketStatus.Accepted;
				// Only the accepted packet itself is marked Stale and removed here. Other packets
				// stay until they are already Stale or until IsPacketStale rejects them on
				// completion.
				CleanPackets((currentPacket) => currentPacket.Status == PacketStatus.Accepted);
			}
		}

		private void UpdateActivePatient(PatientChangeRequestPacket packet)
		{
			// The caller may already hold the writer lock. While a thread holds the writer lock,
			// AcquireReaderLock only adds to the writer count, and ReleaseReaderLock in the
			// finally block takes it back off. So no upgrade is attempted in that case.
			bool writerHeldOnStart = PatientLock.IsWriterLockHeld;
			PatientLock.AcquireReaderLock(-1);
			var packetPatientIdentifier = packet.RequestArguments.PatientIdentifier;
			LockCookie? writerLock = null;
			try
			{
				//if this is a patient change
				//completely replace the old one
				if (!ActivePatient.Equals(packetPatientIdentifier))
				{
					if (!string.IsNullOrEmpty(ActivePatient.PatientID))
					{
						FireEventOnApplicationDispatcher(new MonitorEvent(MonitorEventTypes.BeforePatientSwitch, new PatientIdentification("", "", ""), string.Empty));
					}
					if (_getCurrentPatientInfoKey != null)
					{
						// The refresh job for the outgoing patient is ended before the swap. A job
						// is started again for the new identifier only when bed lookup is on or a
						// patient ID is present. A clear without bed lookup therefore leaves no
						// refresh running.
						_ScheduledBackgroundJobManagerInstance.EndJob(_getCurrentPatientInfoKey, false);
						_getCurrentPatientInfoKey = null;
					}
					if (!writerHeldOnStart)
					{
						writerLock = PatientLock.UpgradeToWriterLock(-1);
					}

					ActivePatient = packetPatientIdentifier;
					ActivePatientInfo = packet.PatientInfo;
					// The wrapper must point at the new info object. If it does not, refresh
					// merges go into the previous patient's object.
					_ActivePatientInfoWrapper.Value = ActivePatientInfo;
					_lastFullReloadOfActivePatient = packet.PatientInfo.LastFullReload;
					if (LookUpPatientFromBed || !string.IsNullOrEmpty(packetPatientIdentifier.PatientID))
					{
						//set up the background thread to refresh the current patient info
						_getCurrentPatientInfoKey = _ScheduledBackgroundJobManagerInstance.AddJob(new CreateScheduledBackgroundJobArgs()
						{
							InputObject = packetPatientIdentifier,
							RunMethod = RunPatientInfoRefresh,
							CompleteMethod = CompletePatientInfoRefresh,
							ExecutionInterval = GET_PATIENT_INFO_REFRESH_INTERVAL
						}, ScheduledBackgroundJobType.InputWhenAvailable);
					}

					//Downgrade to not starve other threads
					if (!writerHeldOnStart) {
						if(GetLockCookieFromNullable(writerLock, out var cookie)){
							PatientLock.DowngradeFromWriterLock(ref cookie);
						}
						writerLock = null;
					}

					//now that the state is finalized, inform others
					FireEventOnApplicationDispatcher(new MonitorEventWithActivity(MonitorEventTypes.ActivePatientChanged,
						packetPatientIdentifier,
						string.Empty,
						packet.RequestArguments.MonitorActivityMessage,
						packet.RequestArguments.PatientChangeSource));

					FireEventOnApplicationDispatcher(new MonitorEvent(MonitorEventTypes.NotificationCenter_UpdateGroups, new PatientIdentification("", "", ""), string.Empty));
				}


				//when the patient is looked up from the bed, keep refreshing
				//so we notice when the bed's patient changes
				if (LookUpPatientFromBed && _getCurrentPatientInfoKey == null)
				{
					if (!writerHeldOnStart)
					{
						writerLock = PatientLock.UpgradeToWriterLock(-1);
					}
					_getCurrentPatientInfoKey = _ScheduledBackgroundJobManagerInstance.AddJob(new CreateScheduledBackgroundJobArgs()
					{
						InputObject = packetPatientIdentifier,
						RunMethod = RunPatientInfoRefresh,
						CompleteMethod = CompletePatientInfoRefresh,
						ExecutionInterval = GET_PATIENT_INFO_REFRESH_INTERVAL
					}, ScheduledBackgroundJobType.InputWhenAvailable);
				}
			}
			finally
			{
				if (!writerHeldOnStart) {
					if (GetLockCookieFromNullable(writerLock, out var cookie)){
						PatientLock.DowngradeFromWriterLock(ref cookie);
					}
					writerLock = null;
				}
				PatientLock.ReleaseReaderLock();
			}
		}

		public void ClearActivePatient()
		{
			RequestPatientChange(new RequestPatientClearArgs()
			{
				PatientIdentifier = new PatientIdentification("", "", "")
			});
		}

		private Action<MonitorEvent> _FireEventLogic;
		private Func<Func<object, bool>, object, bool> _PushToUIThreadLogic;
		private Func<bool> _GetIsIntegratedWithClient;
		private Func<CNC.ClientType> _GetIntegrationType;
		private Func<string> _GetHyperspaceActivePatientID;
		private Func<Func<PatientIdentification, bool>> _HyperspaceAgentPreCheckPatientChangeRequest;
		private IServiceLayer _ServiceLayerInstance;
		private IScheduledBackgroundJobManager _ScheduledBackgroundJobManagerInstance;

		public bool IntegratedWithClient {
			get 
			{
				return _GetIsIntegratedWithClient();
			}
		}

		//every monitor event being fired should occur on the application's UI thread
		private void FireEventOnApplicationDispatcher(MonitorEvent ev)
		{
			Func<Object, bool> action = (object e) =>  {
				_FireEventLogic((MonitorEvent)e);

				return true;
			};
			_PushToUIThreadLogic(action, ev);
		}

		public bool DetermineDefaultPatient(string debugLabel = "")
		{
			if (LoginMode == LoginMechanism.NotLoggedIn)
			{
				return false;
			}
			lock (_hyperspaceStateChangeLock)
			{
				if (IntegratedWithClient)
				{
					if (_hyperspaceState == ApplicationState.Active)
					{
						//only use the patient open in the integrated client if it is active
						string patientIdInAgent = _GetHyperspaceActivePatientID();
						if (!string.IsNullOrEmpty(patientIdInAgent))
						{
							var args = new RequestPatientChangeArgs()
							{
								PatientIdentifier = new PatientIdentification(patientIdInAgent, "", ""),
								DebugLabel = debugLabel
							};
							return RequestPatientChange(args);
						}
						return false;
					}
					else
					{
						//default to the bed in a disabled state
						//or state where it's covered by other prompts
						var args = new RequestPatientChangeArgs()
						{
							PatientIdentifier = new PatientIdentification("", "", ""),
							ForcePatientInBedCheck = true,
							DebugLabel = debugLabel
						};
						return RequestPatientChange(args);
					}
				}
			}
			if (!IntegratedWithClient && PatientSpecificViewExistsAsDefault)
			{
				var args = new RequestPatientChangeArgs()
				{
					PatientIdentifier = new PatientIdentification("", "", ""),
					ForcePatientInBedCheck = true,
					DebugLabel = debugLabel
				};
				return RequestPatientChange(args);
			}
			return false;
		}

		private bool IsPacketStale(PatientChangeRequestPacket packet)
		{
			// This is the one rule that decides which request wins. Only the packet stored in
			// _lastRequestIssued may complete. Any other packet is marked Stale and pruned here as
			// a side effect, even when the caller only meant to check it.
			if (packet != _lastRequestIssued || packet.Status == PacketStatus.Stale)
			{
				packet.Status = PacketStatus.Stale;
				PrunePacket(packet.RequestArguments.PatientIdentifier);
				return true;
			}
			return false;
		}

		private void DestroyPacket(PatientIdentification identifier)
		{
			lock (_packetsInFlight)
			{
				if (_packetsInFlight.ContainsKey(identifier))
				{
					// The packet is marked Stale first because PrunePacket removes only Stale
					// entries.
					_packetsInFlight[identifier].Status = PacketStatus.Stale;
					PrunePacket(identifier);
				}
			}
		}

		private void PrunePacket(PatientIdentification identifier)
		{
			lock (_packetsInFlight)
			{
				// Only entries already marked Stale are removed. Callers must set Status = Stale
				// first, or the packet stays in the dictionary.
				if (PacketHasGivenStatus(identifier, PacketStatus.Stale))
				{
					_packetsInFlight.Remove(identifier);
				}
			}
		}

		private bool PacketHasGivenStatus(PatientIdentification identifier, PacketStatus status)
		{
			lock (_packetsInFlight)
			{
				if (_packetsInFlight.ContainsKey(identifier))
				{
					var packet = _packetsInFlight[identifier];
					return packet.Status == status;
				}
				return false;
			}
		}

		//safe to call while iterating through _packetsInFlight
		private void CleanPackets(Func<PatientChangeRequestPacket, bool> markAsStale)
		{
			lock (_packetsInFlight)
			{
				List<PatientIdentification> identifiers = new List<PatientIdentification>();
				// The keys are copied first because PrunePacket removes entries, and removing them
				// would break an enumeration of Keys. Every entry goes through PrunePacket, so
				// packets that were already Stale are removed even when markAsStale returns false.
				foreach (var identifier in _packetsInFlight.Keys)
				{
					identifiers.Add(identifier);
				}
				foreach (var identifier in identifiers)
				{
					var packet = _packetsInFlight[identifier];
					if (markAsStale(packet))
					{
						packet.Status = PacketStatus.Stale;
					}
					PrunePacket(identifier);
				}
			}
		}

		/// <summary>
		/// This returns false when no writer lock was taken, so each cookie is downgraded at most
		/// once.
		/// </summary>
		private bool GetLockCookieFromNullable(LockCookie? nullableCookie, out LockCookie cookie) {
			cookie = default(LockCookie);
			if(nullableCookie.HasValue) {
				cookie = nullableCookie.Value;
				return true;
			}
			return false;
		}
	}

}
