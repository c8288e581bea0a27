/*
 * Holds per-product rules for networked devices as static lookup tables and extension methods
 * keyed by ProductId, MainBoardId, ParameterId and DeviceEventId. Callers use it to find which
 * products share behaviour and which parameters and enum choices to show. It also formats values,
 * picks unit labels, grants write access and decides whether a firmware file may be applied. Most
 * methods are pure lookups over the readonly arrays and maps declared at the top. The rest read
 * device parameters, global switches such as NetworkEngine.IsOnCue and DebugSettings.Instance, or
 * the shared productBoardId, so GetFirmwareProductId depends on GetProductIdFromMainBoardId having
 * been called first.
 */
namespace Brivetia.SiteTech.Network
{
	using Brivetia.SiteTech.Identifiers;
	using SiteTech.Utilities;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;

	public static class DeviceSpecifics
	{
		public static readonly ProductId[] DefaultResettableProducts = new[] { ProductId.Rsa2 };

		public static bool Rdc2ValidateFirmwareResponse = false;

		public static readonly ProductId[] ProfileProducts = new[] { 
			ProductId.Dec3000,
			ProductId.Dec3500,
			ProductId.MpacDm750,
			ProductId.MpacDm1200,
			ProductId.MpacDm1500,
			ProductId.Apm402,
			ProductId.Apm603,
		};

		/// <summary>
		/// Membership list behind IsRemoteExerciseProduct. The check compares ids directly and does
		/// not map through GetEquivalent, so DC, DC2, Vsg1v4 and Dc2v4 each have to appear here
		/// themselves.
		/// </summary>
		public static readonly ProductId[] RemoteExerciseProducts = new[] { 
			ProductId.Rdc, 
			ProductId.Rdc2, 
			ProductId.Rdc2v4,
			ProductId.Dc2v4,
			ProductId.Vsg1v4,
			ProductId.DC, 
			ProductId.DC2, 
			ProductId.Vsg,
		};

		/// <summary>
		/// Each entry pairs an alternate product with a display name and the standard product it
		/// behaves like. Lookups take the first entry whose ProductId matches, so an id should
		/// appear at most once; Vsg1v4 and Dc2v4 both map to Rdc2v4.
		/// </summary>
		private static readonly EquivalentProduct[] EquivalentProducts = new[] {
			new EquivalentProduct(ProductId.ModbusRelayBoard, "Modbus Relay Board", ProductId.Rsa2),
			new EquivalentProduct(ProductId.DC, "DC", ProductId.Rdc),
			new EquivalentProduct(ProductId.DC2, "DC2", ProductId.Rdc2),
			new EquivalentProduct(ProductId.Vsg1v4, "VSGv4", ProductId.Rdc2v4),
			new EquivalentProduct(ProductId.Dc2v4, "DC2v4", ProductId.Rdc2v4),
			new EquivalentProduct(ProductId.Apm402, "APM402", ProductId.Dec3000),
			new EquivalentProduct(ProductId.MpacDm1200V2, "MPAC DM 1200 V2", ProductId.MpacDm1200),
			new EquivalentProduct(ProductId.MpacDm1500V2, "MPAC DM 1500 V2", ProductId.MpacDm1500),
		};

		/// <summary>
		/// Threshold for IsFirmwareUpdateSupported: Rsa2 and Modbus relay boards allow updates only
		/// strictly above it, so 1.0.0 is refused and 1.0.1 is accepted.
		/// </summary>
		private static readonly System.Version LastFirmwareVersionWithUpdateBug = new System.Version(1, 0, 0);

		/// <summary>
		/// Several board revisions collapse onto one product, e.g. Rdc2, Rdc2V2 and Rdc2v2Plus all
		/// give Rdc2. MpacDmV2 gives MpacDm1200V2, which GetFirmwareProductId may later narrow
		/// using the physical product.
		/// </summary>
		private static readonly Dictionary<MainBoardId, ProductId> BoardIdToProductIdMap = new Dictionary<MainBoardId, ProductId>
		{
			{ MainBoardId.Rsa2, ProductId.Rsa2 },
			{ MainBoardId.ModbusRelayBoard, ProductId.ModbusRelayBoard },
			{ MainBoardId.Dec3000, ProductId.Dec3000 },
			{ MainBoardId.Dec3000V2, ProductId.Dec3000 }, //For DSE6120
			{ MainBoardId.Dec3500, ProductId.Dec3500 },
			{ MainBoardId.Rsa3, ProductId.Rsa3 },
			{ MainBoardId.Rdc, ProductId.Rdc },
			{ MainBoardId.Rdc2, ProductId.Rdc2 },
			{ MainBoardId.Rdc2V2, ProductId.Rdc2 }, //For VSG
			{ MainBoardId.Rdc2v2Plus, ProductId.Rdc2 }, // For DC2 Classic with FW V5.3.0 &  above                
			{ MainBoardId.Rdc2V4, ProductId.Rdc2v4 },
			{ MainBoardId.Rdc2V4Lcd, ProductId.Rdc2v4 },
			{ MainBoardId.Adc2, ProductId.Adc2 },
			{ MainBoardId.Adc2D, ProductId.Adc2D },
			{ MainBoardId.MpacDm, ProductId.MpacDm750 },
			{ MainBoardId.Apm402, ProductId.Apm402 },
			{ MainBoardId.Apm402UIFLcd, ProductId.Apm402 },
			{ MainBoardId.MpacDmV2, ProductId.MpacDm1200V2 },
			{ MainBoardId.Dec3500Rtc, ProductId.Dec3500 },
			{ MainBoardId.NewAdc2D, ProductId.Adc2D },
		};

		/// <summary>
		/// Anchored match for analog-input quantities, e.g. 'Analog Input A1 Value' or 'Analog
		/// Input B12 Low Limit'. 'Analog Input A1 Sensor' does not match; AnalogInputSensorRegex
		/// handles that name. Singleline lets the dot also match newlines.
		/// </summary>
		private static readonly Regex AnalogInputQuantityRegex = new Regex("^Analog Input [A-Z][0-9]+ (Value|.+ Limit)$", RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

		private static readonly Regex AnalogInputSensorRegex = new Regex("^Analog Input [A-Z][0-9]+ Sensor$", RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

		/// <summary>
		/// Compared with default string equality, so group names must match exactly, including
		/// case.
		/// </summary>
		private static string[] DefaultExpandedGroups = new[] { "Identity", "Engine Metering", "Generator Metering" };

		internal static readonly ParameterId[] PostDisconnectParameters = new[]
		{
			ParameterId.Vendor,
			ParameterId.Product,
			ParameterId.FirmwareVersion,
			ParameterId.GensetModelNumber,
			ParameterId.GensetModelNumberSelect,
			ParameterId.GensetSpecNumber,
			ParameterId.GensetSerialNumber,
			ParameterId.AlternatorPartNumber,
			ParameterId.GensetControllerSerialNumber,
			ParameterId.EnginePartNumber,
			ParameterId.EngineModelNumber,
			ParameterId.EngineSerialNumber,
			ParameterId.EcmSerialNumber,
		};

		/// <summary>
		/// An id here is dropped only when raised at Notice level; see ExcludeAlert.
		/// </summary>
		private static readonly DeviceEventId[] ExcludedAlertIds =
		{
			DeviceEventId.CommonFault,
			DeviceEventId.CommonWarning,
			DeviceEventId.Nfpa110AlarmActive,
			DeviceEventId.ChicagoCodeActive,
			DeviceEventId.SystemReady,
			DeviceEventId.RemoteStartCommandIssued,
			DeviceEventId.VariableSpeedStartCommandIssued,
			DeviceEventId.RunButtonAcknowledged,
		};

		public static bool IsRemoteExerciseProduct(this ProductId id)
		{
			return RemoteExerciseProducts.Contains(id);
		}

		public static ParameterId[] GetNavigationPaneParameters(ProductId productId)
		{
			ParameterId[] navigationPaneParameters;
			// Each call builds a new array, so callers may change it. Unlisted products get an
			// empty array rather than null.
			switch (productId)
			{
				// Dec550 and Dec6000 show line-to-line voltage AB and phase A current, while the
				// Dec3000/Apm402 case below shows averages instead.
				case ProductId.Dec550:
				case ProductId.Dec6000:
					navigationPaneParameters = new[]
					{
						ParameterId.GeneratorVoltageAB,
						ParameterId.GeneratorFrequency,
						ParameterId.GeneratorCurrentA,
						ParameterId.GeneratorTrueTotalPower,
						ParameterId.EngineCoolantTemperature,
						ParameterId.EngineOilPressure,
						ParameterId.BatteryVoltage,
						ParameterId.EngineTotalRunTime,
					};
					break;
				case ProductId.Rdc:
				case ProductId.DC:
				case ProductId.Rdc2:
				case ProductId.DC2:
					navigationPaneParameters = new[]
					{
						ParameterId.GeneratorVoltageAB,
						ParameterId.GeneratorFrequency,
						ParameterId.BatteryVoltage,
						ParameterId.EngineTotalRunTime,
					};
					break;
				// Vsg shows the Rdc group's values minus frequency.
				case ProductId.Vsg:
					navigationPaneParameters = new[]
					{
						ParameterId.GeneratorVoltageAB,
						ParameterId.BatteryVoltage,
						ParameterId.EngineTotalRunTime,
					};
					break;
				case ProductId.Dec3000:
				case ProductId.Apm402:
					navigationPaneParameters = new[]
					{
						ParameterId.GeneratorVoltageAverageLineToNeutral,
						ParameterId.GeneratorFrequency,
						ParameterId.GeneratorCurrentAverage,
						ParameterId.GeneratorTrueTotalPower,
						ParameterId.EngineCoolantTemperature,
						ParameterId.EngineOilPressure,
						ParameterId.EngineFuelLevel,
						ParameterId.BatteryVoltage,
						ParameterId.EngineTotalRunTime,
					};
					break;
				default:
					navigationPaneParameters = new ParameterId[0];
					break;
			}

			return navigationPaneParameters;
		}

		public static string[] GetValidStringValues(this ParameterId parameterId, ProductId productId)
		{
			// Null means no fixed list; only the two parameters and the products below produce
			// one.
			string[] values = null;
			switch (parameterId)
			{
				case ParameterId.GensetModelNumber:
					// The genset model list depends on global state. Without the OnCue flag or the
					// debug dialog switch, GensetModelNumber returns null even for Rdc and DC.
					if (NetworkEngine.IsOnCue || DebugSettings.Instance.EnableGensetInfoDialog)
					{
						switch (productId)
						{
							case ProductId.Rdc:
								values = new[] { "14RES", "20RES" };
								break;
							case ProductId.DC:
								values = new[] { "14RESL", "20RESL" };
								break;
						}
					}

					break;
				case ParameterId.EngineModelNumber:
					// Engine model choices do not depend on those flags.
					switch (productId)
					{
						case ProductId.Rdc:
						case ProductId.DC:
							values = new[] { "CH-740", "CH-1000" };
							break;
					}

					break;
			}

			return values;
		}

		public static DeviceAction ConvertDeviceAction(ProductId productId, DeviceAction deviceAction)
		{
			// Only Rdc is converted. DC is listed as Rdc's equivalent, yet its Stop passes through
			// unchanged.
			if (productId == ProductId.Rdc && deviceAction == DeviceAction.Stop)
			{
				deviceAction = DeviceAction.EndExercise;
			}

			return deviceAction;
		}

		public static ProductId GetEquivalent(this ProductId productId)
		{
			// Linear scan of EquivalentProducts. A standard product such as Rdc is not a key
			// there, so it yields Invalid rather than itself, while Dc2v4 yields Rdc2v4.
			var equivalentProduct = EquivalentProducts.FirstOrDefault(e => e.ProductId == productId);
			return equivalentProduct != null ? equivalentProduct.StandardProductId : ProductId.Invalid;
		}

		public static string GetNameOfProductWithEquivalent(this ProductId productId)
		{
			var equivalentProduct = EquivalentProducts.FirstOrDefault(e => e.ProductId == productId);
			// Null when the product has no equivalent entry.
			return equivalentProduct != null ? equivalentProduct.Name : null;
		}

		internal static bool IsFirmwareUpdateSupported(ProductId productId, System.Version version)
		{
			// && binds tighter than ||, so this reads as (not Rsa2 and not Modbus relay board) or
			// version above 1.0.0. Every other product is allowed at any version; those two need
			// firmware newer than LastFirmwareVersionWithUpdateBug.
			return productId != ProductId.Rsa2
				&& productId != ProductId.ModbusRelayBoard
				|| version > LastFirmwareVersionWithUpdateBug;
		}

		internal static ProductId GetProductIdFromMainBoardId(this MainBoardId boardId)
		{
			// This records the last board id looked up, as a side effect, for the
			// GetFirmwareProductId call that follows the lookup.
			productBoardId = boardId;
			// Unknown board ids give ProductId.Invalid instead of throwing.
			return BoardIdToProductIdMap.ContainsKey(boardId) ? BoardIdToProductIdMap[boardId] : ProductId.Invalid;
		}

		internal static bool GetCustomWriteAccess(Device device, ParameterId parameterId, out WriteAccess writeAccess)
		{
			// The out value is None whenever the method returns false. True means the caller
			// should use writeAccess in place of its normal rule.
			writeAccess = WriteAccess.None;
			// EcmModel on Dec3500, Dec3000 and Apm402 is writable only while stopped. These checks
			// use ActualProductId, while the Rsa2 check below uses Product.Id and so tests it for
			// null first.
			if (device.ActualProductId == ProductId.Dec3500 && parameterId == ParameterId.EcmModel)
			{
				writeAccess = WriteAccess.Stopped;
				return true;
			}

			if (device.ActualProductId == ProductId.Dec3000 || device.ActualProductId == ProductId.Apm402)
			{
				switch (parameterId)
				{
					case ParameterId.EcmModel:
						writeAccess = WriteAccess.Stopped;
						return true;
				}
			}

			if (device.Product != null
				&& device.Product.Id == ProductId.Rsa2)
			{
				switch (parameterId)
				{
					case ParameterId.ConnectedGensetProduct:
					case ParameterId.ConnectedAts:
						// Assumes the firmware version parameter holds a System.Version. A major
						// version below 2, e.g. 1.9.3, gets Always; 2.0.0 and later fall through
						// to false.
						var rsa2Version = (System.Version)device.GetParameterValue(0, ParameterId.FirmwareVersion);
						if (rsa2Version.Major < 2)
						{
							writeAccess = WriteAccess.Always;
							return true;
						}

						break;
				}
			}

			return false;
		}

		internal static string GetCustomUnitOfMeasure(Device device, ParameterDefinition definition)
		{
			string unitOfMeasure = null;
			if (device.Product != null
				&& (device.Product.Id == ProductId.Dec3000 || device.Product.Id == ProductId.Apm402)
				&& AnalogInputQuantityRegex.IsMatch(definition.Name))
			{
				// Rounds the parameter id down to its block of 30 above 17000 and reads offset 5
				// of that block. Id 17031 gives index 30 and reads parameter 17035; id 17012 gives
				// index 0 and reads 17005.
				var index = (((int)definition.Id - 17000) / 30) * 30;
				object userAlarmType = device.GetParameterValue(0, (ParameterId)(17005 + index));
				if (userAlarmType != null)
				{
					// Sensors not listed here leave the unit null, as does an unset value.
					switch ((Sensor)Enum.ToObject(typeof(Sensor), userAlarmType))
					{
						case Sensor.FuelLevel:
							unitOfMeasure = "%";
							break;
						case Sensor.CoolantTemperatureGM38523:
						case Sensor.CoolantTemperatureGM39601:
						case Sensor.AirTemperatureGM28823:
							unitOfMeasure = "°C";
							break;
					}
				}
			}

			return unitOfMeasure;
		}

		internal static string GetCustomDisplayValue(ParameterId parameterId, object value)
		{
			string displayValue = null;
			if (parameterId == ParameterId.MacAddress)
			{
				// The value must arrive boxed as a double. It is truncated to a long and formatted
				// as 12 uppercase hex digits, zero-padded.
				var newMacAdr = ((long)(double)value).ToString("X12");
				// Pairs are emitted from the right end first, reversing byte order: 0x0A0B0C0D0E0F
				// becomes '0F-0E-0D-0C-0B-0A'.
				displayValue = string.Format("{0}-{1}-{2}-{3}-{4}-{5}", newMacAdr.Substring(10, 2), newMacAdr.Substring(8, 2), newMacAdr.Substring(6, 2), newMacAdr.Substring(4, 2), newMacAdr.Substring(2, 2), newMacAdr.Substring(0, 2));
			}

			return displayValue;
		}

		public static SortedList<long, string> GetCustomEnumFields(this ParameterId parameterId, SortedList<long, string> fields, Device device)
		{
			// Other parameters get the caller's list itself back, not a copy.
			SortedList<long, string> customFields = fields;
			switch (parameterId)
			{
				case ParameterId.GensetModelNumberSelect:
					// Built fresh on every call, ignoring the fields argument. SortedList orders
					// by key, so 21 '48RCLA' ends up after 20, not after 3. Keys must be distinct
					// or the initializer throws.
					customFields = new SortedList<long, string>
					{
						{ 0, "Other" },
						{ 1, "14KW" },
						{ 2, "20KW" },
						{ 3, "48RCL" },
						{ 21, "48RCLA" },
						{ 6, "6VSG-24V" },
						{ 5, "6VSG-36V" },
						{ 4, "6VSG-48V" },
						{ 8, "24RCL" },
						{ 7, "38RCL" },
						{ 19, "38RCLA" },
						{ 20, "38RCLB" },
						{ 9, "30RCLH" },
						{ 10, "45RCLH" },
						{ 11, "8RESV/8RESVL" },
						{ 12, "10RESV/10RESVL" },
						{ 13, "12RESV/12RESVL" },
						{ 14, "30RCL" },
						{ 15, "36RCL" },
						{ 16, "60RCL" },
						{ 17, "60RCLH" },
						{ 18, "130RCLGB" },
						{ 22, "48RCLB" },
						{ 23, "60RCLA" },
						{ 24, "24RCLA" },
						{ 25, "30RCLA" },
						{ 26, "38RCLC" },
						{ 27, "48RCLC" },
						{ 28, "60RCLB" },
						{ 29, "40RCL" },
						{ 30, "26RCA-0" },
						{ 31, "26RCA-A" },
						{ 32, "24RCA" },
					};

					// DC2 drops thirteen models, leaving keys 0-2, 11-13 and 19-32.
					if (device.ActualProductId == ProductId.DC2)
					{
						customFields.Remove(3);
						customFields.Remove(7);
						customFields.Remove(6);
						customFields.Remove(5);
						customFields.Remove(4);
						customFields.Remove(8);
						customFields.Remove(14);
						customFields.Remove(9);
						customFields.Remove(15);
						customFields.Remove(10);
						customFields.Remove(16);
						customFields.Remove(17);
						customFields.Remove(18);
					}

					if (NetworkEngine.IsOnCue)
					{
						var model = device.GetNullableParameterValue<GensetModel>(ParameterId.GensetModelNumberSelect, 0);
						// A lifted comparison with null counts as not equal, so under OnCue
						// 'Other' (key 0) stays only when the device's current selection is Other.
						if (model != GensetModel.Other || model == null)
						{
							customFields.Remove(0);
						}
					}

					break;
				case ParameterId.ExerciseInterval:
					// Unless testing commands are enabled, intervals keyed below 5 are dropped.
					// The result is a new list, so the caller's fields stay untouched.
					if (!DebugSettings.Instance.TestingCommandsEnabled)
					{
						customFields = new SortedList<long, string>(fields.Count);
						foreach (var field in fields)
						{
							if (field.Key >= 5)
							{
								customFields.Add(field.Key, field.Value);
							}
						}
					}

					break;
			}

			return customFields;
		}

		internal static bool AffectsOtherParameters(ParameterDefinition definition)
		{
			// Anchored, so 'Analog Input A1 Sensor' matches but 'Analog Input A1 Sensor Type' does
			// not.
			return definition.Id == ParameterId.MeasurementSystem
				|| AnalogInputSensorRegex.IsMatch(definition.Name);
		}

		internal static long ConvertParameterEnumValue(ParameterId parameterId, long value)
		{
			// As a long literal, the mask covers bits 15 through 31 only.
			const long MaskedValue = 0xFFFF8000;
			if (parameterId == ParameterId.ConnectedGensetProduct)
			{
				// True when bit 15 is set and bits 16-31 are clear, i.e. a 16-bit value with its
				// sign bit set. ORing with -65536 sign-extends it, so 0x8001 (32769) becomes
				// -32767, while 0x7FFF and 0x18001 pass unchanged.
				if ((value & MaskedValue) == 0x00008000)
				{
					return value | (long)-65536;
				}
			}

			return value;
		}

		public static bool SupportsCalibration(Device device)
		{
			// Any known product other than Rdc is refused. A device with a null Product goes on to
			// the firmware check.
			if (device.Product != null && device.Product.Id != ProductId.Rdc)
			{
				return false;
			}

			System.Version version = (System.Version)device.GetParameterValue(0, ParameterId.FirmwareVersion);
			// Version(2, 1) has no build part, so 2.1.0 compares greater and qualifies; 2.0.9 does
			// not.
			return version >= new System.Version(2, 1);
		}

		public static bool ShouldExpandGroupByDefault(string group)
		{
			return DefaultExpandedGroups.Contains(group);
		}

		internal static bool ExcludeAlert(DeviceEvent activeAlert)
		{
			// Both conditions must hold: a listed id at any level other than Notice is still
			// reported.
			return ((activeAlert.Level == DeviceEventLevel.Notice) &&
					(Array.IndexOf(ExcludedAlertIds, activeAlert.Id) >= 0));
		}

		/// <summary>
		/// This is process-wide state shared by every device. It holds whichever board id went
		/// through GetProductIdFromMainBoardId most recently; the device checks below read the
		/// device's own MainBoardId instead.
		/// </summary>
		private static MainBoardId productBoardId { get; set; }

		public static bool IsSubjectToThrottling(DeviceEventId deviceEventId)
		{
			// Every event except GeneratorRunning is throttled.
			return deviceEventId != DeviceEventId.GeneratorRunning;
		}

		public static bool SupportsSetParametersWithPassword(Device selectedDevice)
		{
			// Rebuilt on each call; it covers all five MPAC DM variants.
			var supportedProductIds = new HashSet<ProductId>
			{
				ProductId.MpacDm750,
				ProductId.MpacDm1200,
				ProductId.MpacDm1500,
				ProductId.MpacDm1200V2,
				ProductId.MpacDm1500V2,
			};

			// A null Product is treated as unsupported.
			if (selectedDevice.Product != null && supportedProductIds.Contains(selectedDevice.Product.Id))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Each check sees the id left by the previous ones, so order matters. For example, take
		/// firmware MpacDm750, physical MpacDm1200V2 and version 1.7.0. The first two blocks leave
		/// it unchanged, the third sets MpacDm1200V2, and the fourth keeps that when the stored
		/// board id is MpacDmV2.
		/// </summary>
		public static ProductId GetFirmwareProductId(ProductId firmwareProductId, ProductId physicalProductId, Version Mpacversion)
		{
			// For MPAC DM 1200 and MPAC DM 1500 Physical Products (MPAC DM 1200 V2 and MPAC DM 1500 V2 Firmware Product) 
			if (firmwareProductId == ProductId.MpacDm750)
			{
				switch (physicalProductId)
				{
					case ProductId.MpacDm750:
					case ProductId.MpacDm1200:
					case ProductId.MpacDm1500:
						firmwareProductId = physicalProductId;
						break;
				}
			}

			if (firmwareProductId == ProductId.MpacDm1200V2)
			{
				switch (physicalProductId)
				{
					case ProductId.MpacDm1500V2:
					case ProductId.MpacDm1200V2:
						firmwareProductId = physicalProductId;
						break;
				}
			}

			//For MPAC DM V2.0(MPAC DM 750) Dev kit inserting MPAC DM 1200V2 Device(MLFB/SFI NO: 4004463) 
			if (firmwareProductId == ProductId.MpacDm750
				&& Mpacversion.ToString() == "1.7.0")
			{
				switch (physicalProductId)
				{
					case ProductId.MpacDm1200V2:
					case ProductId.MpacDm1500V2:
						firmwareProductId = physicalProductId;
						break;
				}
			}
			//For MPAC DM V2.0(MPAC DM 1200 V2) Dev kit inserting MPAC DM 1200 V2 Device(MLFB/SFI NO: 4007872) 
			if (firmwareProductId == ProductId.MpacDm1200V2)
			{
				// Physical MpacDm1200 under MpacDm1200V2 firmware is mapped only through this
				// branch, so it depends on the stored board id.
				if (productBoardId == MainBoardId.MpacDmV2)
				{
					switch (physicalProductId)
					{
						case ProductId.MpacDm1200:
						case ProductId.MpacDm1500V2:
						case ProductId.MpacDm1200V2:
							firmwareProductId = physicalProductId;
							break;
					}
				}
			}

			//For APM402
			if (firmwareProductId == ProductId.Apm402)
			{
				switch (physicalProductId)
				{
					case ProductId.Apm402:
						firmwareProductId = physicalProductId;
						break;
				}
			}
			if (firmwareProductId == ProductId.Rdc2v4)
			{
				if (physicalProductId == ProductId.Vsg1v4 || physicalProductId == ProductId.Dc2v4)
				{
					firmwareProductId = physicalProductId;
				}
			}


			if (firmwareProductId == ProductId.Rdc2)
			{
				if (physicalProductId == ProductId.Vsg || physicalProductId == ProductId.DC2)
				{
					firmwareProductId = physicalProductId;
					// Returns early, skipping the Rdc/DC and Rsa2 checks, which cannot match once
					// the id is Vsg or DC2.
					return firmwareProductId;
				}
			}
			// For DC Hardware Firmware Product will be RDC hardware Firmware and physical Product of a Device will be DC  
			if (firmwareProductId == ProductId.Rdc && physicalProductId == ProductId.DC)
			{
				firmwareProductId = physicalProductId;
			}
			//// SFI NO: 4007828 For Modbus relay Board Physical  Products (ModbusRelayBoard Firmware Product) 
			else if (firmwareProductId == ProductId.Rsa2 && physicalProductId == ProductId.ModbusRelayBoard)
			{
				firmwareProductId = physicalProductId;
			}
			// When no rule matches, the firmware id comes back unchanged, e.g. Rsa3 stays Rsa3
			// whatever the physical product.
			return firmwareProductId;
		}

		#region Upgrade Validation for BrivetiaLauncher

		/// <summary>
		/// Upgradation Validation for NetworkFirmware and BootloaderFirmware
		/// </summary>
		/// <param name="device"></param>
		/// <param name="fromVersion"></param>
		/// <param name="toVersion"></param>
		/// <returns></returns>
		public static UpgradeValidationInfo IsUpgradeValid(Device device, Version fromVersion, Version toVersion)
		{
			// Built per call; both ids share the downgrade rule below.
			var rdc2ComplexFirmwareProducts = new HashSet<ProductId>
			{
				ProductId.Rdc2,
				ProductId.DC2,
			};
			
			//invalid bootloader update file.
			if (toVersion == null)
			{
				return new UpgradeValidationInfo(false, "Invalid Firmware Update!");
			}
			if (device.ActualProductId == ProductId.Apm402)
			{
				// In bootloader mode fromVersion is not consulted, and only Apm402UIFLcd boards
				// are limited to targets of 1.8.0 or later. Outside bootloader mode, any target
				// below the running version, e.g. 1.9.0 to 1.8.5, is refused.
				if (device.IsBootloader == true)
				{
					if (toVersion < new System.Version(1, 8, 0) && device.MainBoardId == MainBoardId.Apm402UIFLcd)
					{
						return new UpgradeValidationInfo(false, "Downgrading APM402 firmware to earlier firmware version is not allowed.");
					}
				}
				else
				{
					if (toVersion < fromVersion)
					{
						return new UpgradeValidationInfo(false, "Downgrading APM402 firmware to earlier firmware version is not allowed.");
					}
				}
			}

			if (rdc2ComplexFirmwareProducts.Contains(device.ActualProductId))
			{
				// Strictly greater, so a device on exactly 6.0.0 may still go down. From 6.1.0, a
				// target of 5.9.0 is refused while 6.0.0 is allowed.
				if (fromVersion > new System.Version(6, 0, 0))
				{
					if (toVersion < new System.Version(6, 0, 0))
					{
						return new UpgradeValidationInfo(false, "Downgrading from RDC2 firmware +6.0 to earlier firmware is not allowed. ");
					}
				}
			}

			return new UpgradeValidationInfo(true, "Upgrade is valid.");
		}
		#endregion

		#region Upgrade Product validation for Adc2D/New Adc2D 

		public static bool IsAdc2DUpgradeValid(Device device, Version fromVersion, Version toVersion)
		{
			// Here only whether a hardware version was reported is tested; IsAdc2DFileUpgradeValid
			// also checks its value.
			var hardwareVersion = device.GetParameterValue( ParameterId.HardwareVersion, 0);
			//Firmware version > 4.0 and to update FW version to 5.x for Adc2D
			if (device.ActualProductId == ProductId.Adc2D)
			{
				//For ADC2D hardware Id[28416]
				if (device.MainBoardId == MainBoardId.NewAdc2D || hardwareVersion != null)
				{
					if (toVersion >= new System.Version(5, 0, 0))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// To load firmware file for Adc2D
		/// Adc2D = FW version below 4.0 or HW version 1.x 
		/// New Adc2 = FW version over 5.0 or HW version 2.x
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		public static bool IsAdc2DFileUpgradeValid(Device device)
		{
			var hardwareVersion = device.GetParameterValue(ParameterId.HardwareVersion, 0);
			//Allow Adc2D for old Version Firmware(V4.0) or Adc2D Hardware Id[8470]
			if (!device.IsBootloader)
			{
				// Outside bootloader mode, only a hardware version stored as a double equal to 2
				// is accepted; the cast assumes a boxed double.
				if (hardwareVersion != null && (Double)hardwareVersion == 2)
				{
					return true;
				}
				return false;
			}
			else
			{
				//For ADC2D hardware Id[28416]
				if (device.MainBoardId == MainBoardId.NewAdc2D)
				{
					return true;
				}
			}
			return false;
		}
		#endregion
	}
}
