/*
 * Assigns fixed integer codes to alarm and event types, grouped into numeric bands so related
 * codes sit together. Inputs start at 1, outputs at 41, analog thresholds at 81, fuel at 101,
 * power and ignition at 121, enable and disable states at 161, and fence, speed and driving
 * breaches at 181. Further bands run up to 522.
 */
namespace IDataAccess
{
	public enum AvlAlarms
	{
		/// <summary>
		/// None is -1, so no member has the value 0. An uninitialized AvlAlarms field holds 0,
		/// which matches no named member.
		/// </summary>
		None = -1,
		/// <summary>
		/// Digital input n maps to ON = 2n-1 and OFF = 2n, so Input3ON is 5 and Input3OFF is 6.
		/// </summary>
		Input1ON = 1,
		Input1OFF = 2,
		Input2ON = 3,
		Input2OFF = 4,
		Input3ON = 5,
		Input3OFF = 6,
		Input4ON = 7,
		Input4OFF = 8,
		Input5ON = 9,
		Input5OFF = 10,
		Input6ON = 11,
		Input6OFF = 12,
		Input7ON = 13,
		Input7OFF = 14,
		Input8ON = 15,
		Input8OFF = 16,
		/// <summary>
		/// Outputs use the same pairing offset by 40: output n ON is 39+2n, so Output3ON is 45.
		/// </summary>
		Output1ON = 41,
		Output1OFF = 42,
		Output2ON = 43,
		Output2OFF = 44,
		Output3ON = 45,
		Output3OFF = 46,
		Output4ON = 47,
		Output4OFF = 48,
		Output5ON = 49,
		Output5OFF = 50,
		Output6ON = 51,
		Output6OFF = 52,
		Output7ON = 53,
		Output7OFF = 54,
		Output8ON = 55,
		Output8OFF = 56,
		/// <summary>
		/// Analog inputs pair MIN and MAX the same way starting at 81, so AINInput3MIN is 85 and
		/// AINInput3MAX is 86.
		/// </summary>
		AINInput1MIN = 81,
		AINInput1MAX = 82,
		AINInput2MIN = 83,
		AINInput2MAX = 84,
		AINInput3MIN = 85,
		AINInput3MAX = 86,
		AINInput4MIN = 87,
		AINInput4MAX = 88,
		AINInput5MIN = 89,
		AINInput5MAX = 90,
		AINInput6MIN = 91,
		AINInput6MAX = 92,
		AINInput7MIN = 93,
		AINInput7MAX = 94,
		AINInput8MIN = 95,
		AINInput8MAX = 96,
		FuelMIN = 101,
		FuelMAX = 102,
		FuelRateREPORT = 103,
		PowerON = 121,
		PowerOFF = 122,
		BatteryLOW = 123,
		BatteryFULL = 124,
		BatteryAlert = 125,
		AntiTamper = 126,
		GPSStatus = 127,
		BatteryPowered = 128,
		VibrationAlert = 129,
		IgnitionON = 131,
		IgnitionOFF = 132,
		Idle = 133,
		Towing = 134,
		ARMEDIgnitionON = 135,
		TripSTART = 139,
		TripEND = 140,
		SOS = 141,
		DoorOPENED = 143,
		DoorCLOSED = 144,
		BonnetLOCKED = 145,
		BonnetUNLOCKED = 146,
		LightsON = 147,
		LightsOFF = 148,
		EngineENABLED = 161,
		EngineDISABLED = 162,
		SirenENABLED = 163,
		SirenDISABLED = 164,
		LightENABLED = 165,
		LightDISABLED = 166,
		RelayENABLED = 167,
		RelayDISABLED = 168,
		GeoFenceIN = 181,
		GeoFenceOUT = 182,
		SpeedIN = 183,
		SpeedOUT = 184,
		RPMBreachedIN = 185,
		RPMBreachedOUT = 186,
		BrakingHARSH = 187,
		SpeedingHARSH = 188,
		CorneringHARSH = 189,
		RealTimeTracking = 201,
		TrackingPosition = 202,
		StoredPosition = 203,
		Log80pc = 204,
		Log90pc = 205,
		RFidREPORT = 211,
		BarCodeREPORT = 212,
		SettingsREPORT = 213,
		GSMSingal = 231,
		GSMJammer = 232,
		GPSJammer = 233,
		SIMChanged = 234,
		UnauthorizedSMS = 235,
		PowerSavingModeON = 236,
		ARMED = 251,
		DisARMED = 252,
		EventBreachedIN = 501,
		EventBreachedOUT = 502,
		EventBreachedFAR = 503,
		PolyFenceIN = 511,
		PolyFenceOUT = 512,
		RouteBreachedIN = 521,
		RouteBeachedOUT = 522
	}
}
