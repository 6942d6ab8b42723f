// Part of the plain stand-in for the Pervasive DTO COM library DTOLib2 (see DtoSession.cs): the type library's
// result codes, moved here from ObriZa/src/DTOLib2/ where they stood as an embedded interop type.
using System.Runtime.InteropServices;
using System.Security;


namespace DTOLib2 {
	/*======================================================
	=  Result Code Enumerations						  =
	======================================================*/
	public enum dtoResult : int {
		/// <summary>
		/// Values are fixed by the native library; renumbering any member breaks matching of
		/// returned codes. Codes fall in separate ranges: 0 to 26, 423 to 431, service codes, 7001
		/// onward, and 7101 onward.
		/// </summary>
		Dto_Success = 0,
		Dto_errFailed = 1,
		Dto_errMemoryAllocation = 2,
		Dto_errDictionaryNotFound = 3,
		Dto_errDictionaryAlreadyOpen = 4,
		Dto_errDictionaryNotOpen = 5,
		Dto_errInvalidDictionaryHandle = 6,
		Dto_errTableNotFound = 7,
		Dto_errInvalidTableName = 8,
		Dto_errInvalidColumnName = 9,
		Dto_errInvalidColumnDataType = 10,
		Dto_errDuplicateColumnName = 11,
		Dto_errInvalidDataSize = 12,
		Dto_errInvalidColumnOrder = 13,
		Dto_errInvalidIndexName = 14,
		Dto_errColumnNotFound = 15,
		Dto_errTooManySegments = 16,
		Dto_errStringTooShort = 17,
		Dto_errDictionaryAlreadyExists = 18,
		Dto_errDirectoryError = 19,
		Dto_errSessionSecurityError = 20,
		Dto_errDuplicateTable = 21,
		Dto_errDuplicateIndex = 22,
		DTO_errISRNotSupported = 23,
		DTO_errCouldNotLoadCobolSchemaExec = 24,
		DTO_errInvalidIndex = 25,
		DTO_errFirstSegmentNumberMustBeZero = 26,
		
		Dto_errInvalidSession = 423,
		Dto_errInvalidArgument = 424,
		Dto_errNotConnected = 425,
		Dto_errInvalidComputerName = 426,
		Dto_errUnknownError = 427,
		Dto_errTableCouldNotBeDeleted = 428,
		Dto_errItemNotFound = 429,
		Dto_errAPINotImplemented = 430,
		Dto_errAccessDenied = 431,
		
		/*
		 *   Service error return code
		 */
		Dto_errServiceDatabaseDoesNotExist = 565,
		/// <summary>
		/// The service codes are not in numeric order; 87 and 83 sit among the 500s and 1000s, so
		/// never assume this block is sorted or contiguous.
		/// </summary>
		Dto_errServiceInvalidParameter = 87,
		Dto_errServiceCircularDependency = 1059,
		Dto_errInvalidServiceName = 83,
		Dto_errInvalidServiceAccount = 559,
		Dto_errServiceAlreadyRunning = 558,
		Dto_errServiceDatabaseLocked = 557,
		Dto_errServiceDependencyDeleted = 573,
		Dto_errServiceDependencyFail = 1068,
		Dto_errServiceDisabled = 1058,
		Dto_errServiceLogonFailed = 1069,
		Dto_errServiceMarkedForDelete = 570,
		Dto_errServiceRequestTimeout = 555,
		Dto_errServiceDoesNotExist = 560,
		Dto_errServiceDependentServiceRunning = 553,
		Dto_errServiceInvalidServiceControl = 554,
		Dto_errServiceNotActive = 562,

		/*
		 *  Client access layer error codes
		 */
		Dto_errInvalidHandle = 7001,
		Dto_errNullPointer = 7002,
		Dto_errBufferTooSmall = 7003,
		Dto_errDtiFailed = 7004,
		Dto_errInvalidDataType = 7005,
		Dto_errOutOfRange = 7006,
		Dto_errInvalidSelection = 7007,
		Dto_errInvalidSequence = 7008,
		Dto_errDataUnavailable = 7009,
		Dto_errInvalidClient = 7010,
		Dto_errAccessRights = 7011,
		Dto_errDuplicateName = 7012,
		Dto_errDatabaseDoesNotExist = 7013,
		Dto_errFileNotOpen = 7015,
		Dto_errDDFAlreadyExist = 7016,
		Dto_errSharedDDFExist = 7017,
		Dto_errInvalidName = 7018,
		Dto_errDSNAlreadyExist = 7019,
		Dto_errDSNDoesNotExist = 7020,
		Dto_errInvalidOpenMode = 7021,
		/// <summary>
		/// 7014 is listed after 7021 but is still a distinct value; new codes must not reuse it.
		/// </summary>
		Dto_errNotInitialized = 7014,
		Dto_errCOMPONENT_NOT_LOADED = 7022,
		Dto_errDICT_IN_USE = 7023,
		Dto_errINVALID_DATABASE_TYPE = 7024,
		Dto_errSERVER_NOT_FOUND = 7025,
		Dto_errREQUESTR_NOT_LOADED = 7026,
		Dto_errSERVER_TABLE_FULL = 7027,
		Dto_errCLIENT_CONNECTIONS_LIMIT_REACHED = 7028,
		Dto_errPERMISSION_ERROR = 7029,
		Dto_errNO_MEMORY = 7030,
		Dto_errNO_AVAILABLE_TRANSPORT = 7031,
		Dto_errCONNECTION_FAILURE = 7032,
		Dto_errCONNECTION_LOST = 7033,
		Dto_errDB_NAME_TOO_LONG = 7034,
		Dto_errNOT_ENOUGH_DATAPATHS = 7035,
		Dto_errDUPLICATE_FILENAME = 7036,
		Dto_errINVALID_PASSWORD = 7037,
		Dto_errINVALID_DESTINATION_DATAPATH = 7038,
		Dto_errINVALID_DICTIONARY_PATH = 7039,
		Dto_errINVALID_FILTER_OPTION = 7040,
		Dto_errABSOLUTE_PATH_IN_DDF = 7041,
		/// <summary>
		/// There is a gap from 7041 to 7063, so a cast from an unlisted number yields an unnamed
		/// enum value.
		/// </summary>
		Dto_errMaxUserCountReached = 7063,
		Dto_errNoLicenseObtained = 7064,
		Dto_errNoProductObtained = 7065,

		/*
		 *   LMCP Error Code
		 */
		Dto_errInvalidLicKeyCharacter = 7101,
		Dto_errIllegalLicType = 7102,
		Dto_errLicKeyTooLong = 7108,
		Dto_errLicNotFound = 7109,
		Dto_errLicExpired = 7110,
		Dto_errLicIsTemporary = 7111,
		Dto_errLicAlreadyInstalled = 7112,
		Dto_errLicInvalid = 7113,
		Dto_errInvalidProductId = 7115,
		Dto_errServerNotRunning = 7118,
		Dto_errLocalServerNotRunning = 7119,
		Dto_errLicNotRemovable = 7120,
		Dto_errNoActiveLicense = 7122,
	}



}// namespace DTOLib2
