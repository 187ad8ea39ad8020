/*
 * Moves user rows through two cursors of one DataStoreProvider: cursor 0 reads the source rows and
 * cursor 1 inserts one target row per call. initialize allocates one-element buffers and registers
 * them with the provider, which refills them on each fetch. executePrivate copies each row's
 * values and null flags into parameter fields, runs the insert, records the outcome in
 * context.Gx_err and advances. cleanup then commits through the context, and it closes the
 * connections only when this instance created its own context. initialize must run before
 * executePrivate; execute and executeSubmit both call it first.
 */
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using System;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API
{
	/// <summary>
	/// Copies every row of the old user table into the new user table one row at a time, keeping
	/// each nullable column's null, and commits once at the end.
	/// </summary>
	public class userconversion : GXProcedure
	{
		/// <summary>
		/// Standalone entry point: it builds and owns a fresh context and sets IsMain, so cleanup
		/// closes that context's connections when the copy ends.
		/// </summary>
		public userconversion( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			// With GxContext, GetDataStore indexes a dictionary, so an id missing from DataStores
			// throws KeyNotFoundException here.
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Runs inside a caller's context and leaves IsMain false, so cleanup commits but leaves
		/// the connections open. With GxContext, that commit covers the whole shared connection,
		/// including work the caller has not yet committed.
		/// </summary>
		public userconversion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// initialize has to come first because it creates pr_default and the row buffers that
		/// executePrivate reads. Without it, the first pr_default call would meet a null reference.
		/// </summary>
		public void execute( )
		{
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Runs the copy on a separate instance with its own context, so the work item commits and
		/// closes its own connections. initialize runs on the calling thread before the item is
		/// queued. The method returns as soon as the item is queued and offers no way to wait for
		/// it or read its result.
		/// </summary>
		public void executeSubmit( )
		{
			userconversion objuserconversion;
			objuserconversion = new userconversion();
			objuserconversion.context.SetSubmitInitialConfig(context);
			objuserconversion.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objuserconversion);
		}

		/// <summary>
		/// Logs any exception under a fixed source name before rethrowing it, because nothing in
		/// executeSubmit waits on this work item to catch it.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((userconversion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U5 HF", e);
				throw;
			}
		}

		/// <summary>
		/// Walks cursor 0 and issues one cursor 1 insert per row. The loop below ends when
		/// getStatus(0) returns 101. If the source table is empty, the loop body never runs and
		/// cleanup commits at once.
		/// </summary>
		void executePrivate( )
		{
			/* Using cursor USERCONVER2 */
			pr_default.execute(0);
			while ( (pr_default.getStatus(0) != 101) )
			{
				// The provider overwrites element 0 of each P001W2_ buffer on every fetch, so each
				// value is copied into a scalar field before readNext replaces it. Each n-prefixed
				// flag, not its value, tells whether the column was database null.
				AUserIsDevice = P001W2_AUserIsDevice[0];
				AUserDataReqCompleteKey = P001W2_AUserDataReqCompleteKey[0];
				nUserDataReqCompleteKey = P001W2_nUserDataReqCompleteKey[0];
				AUserDataReqComplete = P001W2_AUserDataReqComplete[0];
				AUserURLProf = P001W2_AUserURLProf[0];
				nUserURLProf = P001W2_nUserURLProf[0];
				AUserURLImage = P001W2_AUserURLImage[0];
				nUserURLImage = P001W2_nUserURLImage[0];
				AUserUpdUser = P001W2_AUserUpdUser[0];
				nUserUpdUser = P001W2_nUserUpdUser[0];
				AUserUpdDate = P001W2_AUserUpdDate[0];
				nUserUpdDate = P001W2_nUserUpdDate[0];
				AUserCreUser = P001W2_AUserCreUser[0];
				nUserCreUser = P001W2_nUserCreUser[0];
				AUserCreDate = P001W2_AUserCreDate[0];
				nUserCreDate = P001W2_nUserCreDate[0];
				AUserDateLastAuth = P001W2_AUserDateLastAuth[0];
				nUserDateLastAuth = P001W2_nUserDateLastAuth[0];
				AUserIsDlt = P001W2_AUserIsDlt[0];
				AUserDateLastChgPwd = P001W2_AUserDateLastChgPwd[0];
				nUserDateLastChgPwd = P001W2_nUserDateLastChgPwd[0];
				AUserRecPwdKeyExp = P001W2_AUserRecPwdKeyExp[0];
				nUserRecPwdKeyExp = P001W2_nUserRecPwdKeyExp[0];
				AUserRecPwdKey = P001W2_AUserRecPwdKey[0];
				nUserRecPwdKey = P001W2_nUserRecPwdKey[0];
				AUserPwdNevExp = P001W2_AUserPwdNevExp[0];
				AUserChgPwdNexLog = P001W2_AUserChgPwdNexLog[0];
				AUserNotChgPwd = P001W2_AUserNotChgPwd[0];
				AUserActDate = P001W2_AUserActDate[0];
				nUserActDate = P001W2_nUserActDate[0];
				AUserActKey = P001W2_AUserActKey[0];
				nUserActKey = P001W2_nUserActKey[0];
				AUserIsAct = P001W2_AUserIsAct[0];
				AUserBlkLastDate = P001W2_AUserBlkLastDate[0];
				nUserBlkLastDate = P001W2_nUserBlkLastDate[0];
				AUserIsBlk = P001W2_AUserIsBlk[0];
				AUserNotRcvInf = P001W2_AUserNotRcvInf[0];
				AUserTimeZone = P001W2_AUserTimeZone[0];
				nUserTimeZone = P001W2_nUserTimeZone[0];
				AUserLng = P001W2_AUserLng[0];
				nUserLng = P001W2_nUserLng[0];
				AUserPostCode = P001W2_AUserPostCode[0];
				nUserPostCode = P001W2_nUserPostCode[0];
				ACountryId = P001W2_ACountryId[0];
				nCountryId = P001W2_nCountryId[0];
				AUserState = P001W2_AUserState[0];
				nUserState = P001W2_nUserState[0];
				AUserCity = P001W2_AUserCity[0];
				nUserCity = P001W2_nUserCity[0];
				AUserAddress2 = P001W2_AUserAddress2[0];
				nUserAddress2 = P001W2_nUserAddress2[0];
				AUserAddress = P001W2_AUserAddress[0];
				nUserAddress = P001W2_nUserAddress[0];
				AUserPhone = P001W2_AUserPhone[0];
				nUserPhone = P001W2_nUserPhone[0];
				AUserGender = P001W2_AUserGender[0];
				AUserBirthday = P001W2_AUserBirthday[0];
				nUserBirthday = P001W2_nUserBirthday[0];
				AUserLastName = P001W2_AUserLastName[0];
				nUserLastName = P001W2_nUserLastName[0];
				AUserFirstName = P001W2_AUserFirstName[0];
				nUserFirstName = P001W2_nUserFirstName[0];
				AUserPwd = P001W2_AUserPwd[0];
				// Columns without a matching n flag, such as UserPwd, UserEMail, UserName,
				// UserGender and every boolean column, are carried as plain values only.
				AUserExtId = P001W2_AUserExtId[0];
				nUserExtId = P001W2_nUserExtId[0];
				AUserEMail = P001W2_AUserEMail[0];
				AUserName = P001W2_AUserName[0];
				AUserAutTypeName = P001W2_AUserAutTypeName[0];
				AUserNameSpace = P001W2_AUserNameSpace[0];
				AUserGUID = P001W2_AUserGUID[0];
				AUserPhoto = P001W2_AUserPhoto[0];
				nUserPhoto = P001W2_nUserPhoto[0];
				// Each AV field gets the A value along with its null flag. For example, a row
				// whose UserBirthday is null has nUserBirthday true, so nV11UserBirthday becomes
				// true and the insert writes null, whatever AV11UserBirthday holds.
				AV2UserGUID = AUserGUID;
				AV3UserNameSpace = AUserNameSpace;
				AV4UserAutTypeName = AUserAutTypeName;
				AV5UserName = AUserName;
				AV6UserEMail = AUserEMail;
				AV7UserExtId = AUserExtId;
				nV7UserExtId = nUserExtId;
				AV8UserPwd = AUserPwd;
				AV9UserFirstName = AUserFirstName;
				nV9UserFirstName = nUserFirstName;
				AV10UserLastName = AUserLastName;
				nV10UserLastName = nUserLastName;
				AV11UserBirthday = AUserBirthday;
				nV11UserBirthday = nUserBirthday;
				AV12UserGender = AUserGender;
				AV13UserPhone = AUserPhone;
				nV13UserPhone = nUserPhone;
				AV14UserAddress = AUserAddress;
				nV14UserAddress = nUserAddress;
				AV15UserAddress2 = AUserAddress2;
				nV15UserAddress2 = nUserAddress2;
				AV16UserCity = AUserCity;
				nV16UserCity = nUserCity;
				AV17UserState = AUserState;
				nV17UserState = nUserState;
				AV18CountryId = ACountryId;
				nV18CountryId = nCountryId;
				AV19UserPostCode = AUserPostCode;
				nV19UserPostCode = nUserPostCode;
				AV20UserLng = AUserLng;
				nV20UserLng = nUserLng;
				AV21UserTimeZone = AUserTimeZone;
				nV21UserTimeZone = nUserTimeZone;
				AV22UserPhoto = AUserPhoto;
				nV22UserPhoto = nUserPhoto;
				// The old table has neither UserPhoto_GXI nor UserPwdEncryption, so both are written
				// as database null.
				AV23UserPhoto_GXI = "";
				nV23UserPhoto_GXI = true;
				AV24UserNotRcvInf = AUserNotRcvInf;
				AV25UserIsBlk = AUserIsBlk;
				AV26UserBlkLastDate = AUserBlkLastDate;
				nV26UserBlkLastDate = nUserBlkLastDate;
				AV27UserIsAct = AUserIsAct;
				AV28UserActKey = AUserActKey;
				nV28UserActKey = nUserActKey;
				AV29UserActDate = AUserActDate;
				nV29UserActDate = nUserActDate;
				AV30UserNotChgPwd = AUserNotChgPwd;
				AV31UserChgPwdNexLog = AUserChgPwdNexLog;
				AV32UserPwdNevExp = AUserPwdNevExp;
				AV33UserRecPwdKey = AUserRecPwdKey;
				nV33UserRecPwdKey = nUserRecPwdKey;
				AV34UserRecPwdKeyExp = AUserRecPwdKeyExp;
				nV34UserRecPwdKeyExp = nUserRecPwdKeyExp;
				AV35UserDateLastChgPwd = AUserDateLastChgPwd;
				nV35UserDateLastChgPwd = nUserDateLastChgPwd;
				AV36UserIsDlt = AUserIsDlt;
				AV37UserDateLastAuth = AUserDateLastAuth;
				nV37UserDateLastAuth = nUserDateLastAuth;
				AV38UserCreDate = AUserCreDate;
				nV38UserCreDate = nUserCreDate;
				AV39UserCreUser = AUserCreUser;
				nV39UserCreUser = nUserCreUser;
				AV40UserUpdDate = AUserUpdDate;
				nV40UserUpdDate = nUserUpdDate;
				AV41UserUpdUser = AUserUpdUser;
				nV41UserUpdUser = nUserUpdUser;
				AV42UserURLImage = AUserURLImage;
				nV42UserURLImage = nUserURLImage;
				AV43UserURLProf = AUserURLProf;
				nV43UserURLProf = nUserURLProf;
				AV44UserDataReqComplete = AUserDataReqComplete;
				AV45UserDataReqCompleteKey = AUserDataReqCompleteKey;
				nV45UserDataReqCompleteKey = nUserDataReqCompleteKey;
				AV46UserIsDevice = AUserIsDevice;
				AV47UserPwdEncryption = "";
				nV47UserPwdEncryption = true;
				/* Using cursor USERCONVER3 */
				pr_default.execute(1, new Object[] {AV2UserGUID, AV3UserNameSpace, AV4UserAutTypeName, AV5UserName, AV6UserEMail, nV7UserExtId, AV7UserExtId, AV8UserPwd, nV9UserFirstName, AV9UserFirstName, nV10UserLastName, AV10UserLastName, nV11UserBirthday, AV11UserBirthday, AV12UserGender, nV13UserPhone, AV13UserPhone, nV14UserAddress, AV14UserAddress, nV15UserAddress2, AV15UserAddress2, nV16UserCity, AV16UserCity, nV17UserState, AV17UserState, nV18CountryId, AV18CountryId, nV19UserPostCode, AV19UserPostCode, nV20UserLng, AV20UserLng, nV21UserTimeZone, AV21UserTimeZone, nV22UserPhoto, AV22UserPhoto, nV23UserPhoto_GXI, AV23UserPhoto_GXI, AV24UserNotRcvInf, AV25UserIsBlk, nV26UserBlkLastDate, AV26UserBlkLastDate, AV27UserIsAct, nV28UserActKey, AV28UserActKey, nV29UserActDate, AV29UserActDate, AV30UserNotChgPwd, AV31UserChgPwdNexLog, AV32UserPwdNevExp, nV33UserRecPwdKey, AV33UserRecPwdKey, nV34UserRecPwdKeyExp, AV34UserRecPwdKeyExp, nV35UserDateLastChgPwd, AV35UserDateLastChgPwd, AV36UserIsDlt, nV37UserDateLastAuth, AV37UserDateLastAuth, nV38UserCreDate, AV38UserCreDate, nV39UserCreUser, AV39UserCreUser, nV40UserUpdDate, AV40UserUpdDate, nV41UserUpdUser, AV41UserUpdUser, nV42UserURLImage, AV42UserURLImage, nV43UserURLProf, AV43UserURLProf, AV44UserDataReqComplete, nV45UserDataReqCompleteKey, AV45UserDataReqCompleteKey, AV46UserIsDevice, nV47UserPwdEncryption, AV47UserPwdEncryption});
				// The insert above binds its parameters by position, with each nullable column's
				// flag placed just before its value. Adding or reordering a column therefore means
				// changing that array and cursor 1's statement together.
				pr_default.close(1);
				// Marks the Default store's smart cache entry under this key as updated after
				// every row. The mark is set even when the insert's status is 1, because it comes
				// before the check.
				dsDefault.SmartCacheProvider.SetUpdated("GXA0142") ;
				// A status of 1 from cursor 1 sets Gx_err to 1 with the GXM_noupdate message, and
				// any other status resets both. Every row overwrites them and the loop goes on
				// either way, so after the loop they reflect only the last row.
				if ( (pr_default.getStatus(1) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = GXResourceManager.GetMessage("GXM_noupdate");
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
				// Fetches the next row into the same buffers and updates cursor 0's status for the
				// while test.
				pr_default.readNext(0);
			}
			// Reached only when the loop ends normally. If an insert throws, the exception leaves
			// this method before cleanup, so none of this run's rows are committed here.
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Commit comes before any close because, with GxContext, closing a connection rolls back
		/// whatever was not committed.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("userconversion",pr_default) ;
			CloseOpenCursors();
			// A context supplied by a caller is left open for that caller to close.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Allocates a fresh one-element buffer for each column of cursor 0 and registers all of
		/// them with a new provider. The Object[][] has one entry per cursor, and cursor 1's entry
		/// is empty because the insert returns no row. Calling initialize again replaces the
		/// buffers and the provider.
		/// </summary>
		public override void initialize( )
		{
			// These defaults are what the A fields would hold before any fetch: "" for text, false
			// for flags and DateTime.MinValue for dates.
			P001W2_AUserIsDevice = new bool[] {false} ;
			P001W2_AUserDataReqCompleteKey = new string[] {""} ;
			P001W2_nUserDataReqCompleteKey = new bool[] {false} ;
			P001W2_AUserDataReqComplete = new bool[] {false} ;
			P001W2_AUserURLProf = new string[] {""} ;
			P001W2_nUserURLProf = new bool[] {false} ;
			P001W2_AUserURLImage = new string[] {""} ;
			P001W2_nUserURLImage = new bool[] {false} ;
			P001W2_AUserUpdUser = new string[] {""} ;
			P001W2_nUserUpdUser = new bool[] {false} ;
			P001W2_AUserUpdDate = new DateTime[] {DateTime.MinValue} ;
			P001W2_nUserUpdDate = new bool[] {false} ;
			P001W2_AUserCreUser = new string[] {""} ;
			P001W2_nUserCreUser = new bool[] {false} ;
			P001W2_AUserCreDate = new DateTime[] {DateTime.MinValue} ;
			P001W2_nUserCreDate = new bool[] {false} ;
			P001W2_AUserDateLastAuth = new DateTime[] {DateTime.MinValue} ;
			P001W2_nUserDateLastAuth = new bool[] {false} ;
			P001W2_AUserIsDlt = new bool[] {false} ;
			P001W2_AUserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
			P001W2_nUserDateLastChgPwd = new bool[] {false} ;
			P001W2_AUserRecPwdKeyExp = new DateTime[] {DateTime.MinValue} ;
			P001W2_nUserRecPwdKeyExp = new bool[] {false} ;
			P001W2_AUserRecPwdKey = new string[] {""} ;
			P001W2_nUserRecPwdKey = new bool[] {false} ;
			P001W2_AUserPwdNevExp = new bool[] {false} ;
			P001W2_AUserChgPwdNexLog = new bool[] {false} ;
			P001W2_AUserNotChgPwd = new bool[] {false} ;
			P001W2_AUserActDate = new DateTime[] {DateTime.MinValue} ;
			P001W2_nUserActDate = new bool[] {false} ;
			P001W2_AUserActKey = new string[] {""} ;
			P001W2_nUserActKey = new bool[] {false} ;
			P001W2_AUserIsAct = new bool[] {false} ;
			P001W2_AUserBlkLastDate = new DateTime[] {DateTime.MinValue} ;
			P001W2_nUserBlkLastDate = new bool[] {false} ;
			P001W2_AUserIsBlk = new bool[] {false} ;
			P001W2_AUserNotRcvInf = new bool[] {false} ;
			P001W2_AUserTimeZone = new string[] {""} ;
			P001W2_nUserTimeZone = new bool[] {false} ;
			P001W2_AUserLng = new string[] {""} ;
			P001W2_nUserLng = new bool[] {false} ;
			P001W2_AUserPostCode = new string[] {""} ;
			P001W2_nUserPostCode = new bool[] {false} ;
			P001W2_ACountryId = new string[] {""} ;
			P001W2_nCountryId = new bool[] {false} ;
			P001W2_AUserState = new string[] {""} ;
			P001W2_nUserState = new bool[] {false} ;
			P001W2_AUserCity = new string[] {""} ;
			P001W2_nUserCity = new bool[] {false} ;
			P001W2_AUserAddress2 = new string[] {""} ;
			P001W2_nUserAddress2 = new bool[] {false} ;
			P001W2_AUserAddress = new string[] {""} ;
			P001W2_nUserAddress = new bool[] {false} ;
			P001W2_AUserPhone = new string[] {""} ;
			P001W2_nUserPhone = new bool[] {false} ;
			P001W2_AUserGender = new string[] {""} ;
			P001W2_AUserBirthday = new DateTime[] {DateTime.MinValue} ;
			P001W2_nUserBirthday = new bool[] {false} ;
			P001W2_AUserLastName = new string[] {""} ;
			P001W2_nUserLastName = new bool[] {false} ;
			P001W2_AUserFirstName = new string[] {""} ;
			P001W2_nUserFirstName = new bool[] {false} ;
			P001W2_AUserPwd = new string[] {""} ;
			P001W2_AUserExtId = new string[] {""} ;
			P001W2_nUserExtId = new bool[] {false} ;
			P001W2_AUserEMail = new string[] {""} ;
			P001W2_AUserName = new string[] {""} ;
			P001W2_AUserAutTypeName = new string[] {""} ;
			P001W2_AUserNameSpace = new string[] {""} ;
			P001W2_AUserGUID = new string[] {""} ;
			P001W2_AUserPhoto = new string[] {""} ;
			P001W2_nUserPhoto = new bool[] {false} ;
			Gx_emsg = "";
			// Buffers are placed by position in cursor 0's array, so each entry's index is the
			// slot the result reader fills for that column. Swapping two entries of the same type
			// would swap their data without any error.
			pr_default = new DataStoreProvider(context, new userconversion__default(),
				new Object[][] {
					new Object[] {
					P001W2_AUserIsDevice, P001W2_AUserDataReqCompleteKey, P001W2_nUserDataReqCompleteKey, P001W2_AUserDataReqComplete, P001W2_AUserURLProf, P001W2_nUserURLProf, P001W2_AUserURLImage, P001W2_nUserURLImage, P001W2_AUserUpdUser, P001W2_nUserUpdUser,
					P001W2_AUserUpdDate, P001W2_nUserUpdDate, P001W2_AUserCreUser, P001W2_nUserCreUser, P001W2_AUserCreDate, P001W2_nUserCreDate, P001W2_AUserDateLastAuth, P001W2_nUserDateLastAuth, P001W2_AUserIsDlt, P001W2_AUserDateLastChgPwd,
					P001W2_nUserDateLastChgPwd, P001W2_AUserRecPwdKeyExp, P001W2_nUserRecPwdKeyExp, P001W2_AUserRecPwdKey, P001W2_nUserRecPwdKey, P001W2_AUserPwdNevExp, P001W2_AUserChgPwdNexLog, P001W2_AUserNotChgPwd, P001W2_AUserActDate, P001W2_nUserActDate,
					P001W2_AUserActKey, P001W2_nUserActKey, P001W2_AUserIsAct, P001W2_AUserBlkLastDate, P001W2_nUserBlkLastDate, P001W2_AUserIsBlk, P001W2_AUserNotRcvInf, P001W2_AUserTimeZone, P001W2_nUserTimeZone, P001W2_AUserLng,
					P001W2_nUserLng, P001W2_AUserPostCode, P001W2_nUserPostCode, P001W2_ACountryId, P001W2_nCountryId, P001W2_AUserState, P001W2_nUserState, P001W2_AUserCity, P001W2_nUserCity, P001W2_AUserAddress2,
					P001W2_nUserAddress2, P001W2_AUserAddress, P001W2_nUserAddress, P001W2_AUserPhone, P001W2_nUserPhone, P001W2_AUserGender, P001W2_AUserBirthday, P001W2_nUserBirthday, P001W2_AUserLastName, P001W2_nUserLastName,
					P001W2_AUserFirstName, P001W2_nUserFirstName, P001W2_AUserPwd, P001W2_AUserExtId, P001W2_nUserExtId, P001W2_AUserEMail, P001W2_AUserName, P001W2_AUserAutTypeName, P001W2_AUserNameSpace, P001W2_AUserGUID,
					P001W2_AUserPhoto, P001W2_nUserPhoto
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// A-prefixed fields hold the current source row, copied out of the buffers at the top of
		/// each pass.
		/// </summary>
		private string AUserDataReqCompleteKey ;
		private string AUserURLProf ;
		private string AUserURLImage ;
		private string AUserUpdUser ;
		private string AUserCreUser ;
		private string AUserRecPwdKey ;
		private string AUserActKey ;
		private string AUserTimeZone ;
		private string AUserLng ;
		private string AUserPostCode ;
		private string ACountryId ;
		private string AUserState ;
		private string AUserCity ;
		private string AUserAddress2 ;
		private string AUserAddress ;
		private string AUserPhone ;
		private string AUserGender ;
		private string AUserLastName ;
		private string AUserFirstName ;
		private string AUserPwd ;
		private string AUserExtId ;
		private string AUserEMail ;
		private string AUserName ;
		private string AUserAutTypeName ;
		private string AUserNameSpace ;
		private string AUserGUID ;
		private string AUserPhoto ;
		/// <summary>
		/// AV-prefixed fields hold the values handed to the insert, numbered 2 to 47 in the order
		/// they appear in its parameter array.
		/// </summary>
		private string AV2UserGUID ;
		private string AV3UserNameSpace ;
		private string AV4UserAutTypeName ;
		private string AV5UserName ;
		private string AV6UserEMail ;
		private string AV7UserExtId ;
		private string AV8UserPwd ;
		private string AV9UserFirstName ;
		private string AV10UserLastName ;
		private string AV12UserGender ;
		private string AV13UserPhone ;
		private string AV14UserAddress ;
		private string AV15UserAddress2 ;
		private string AV16UserCity ;
		private string AV17UserState ;
		private string AV18CountryId ;
		private string AV19UserPostCode ;
		private string AV20UserLng ;
		private string AV21UserTimeZone ;
		private string AV22UserPhoto ;
		private string AV23UserPhoto_GXI ;
		private string AV28UserActKey ;
		private string AV33UserRecPwdKey ;
		private string AV39UserCreUser ;
		private string AV41UserUpdUser ;
		private string AV42UserURLImage ;
		private string AV43UserURLProf ;
		private string AV45UserDataReqCompleteKey ;
		private string AV47UserPwdEncryption ;
		private DateTime AUserUpdDate ;
		private DateTime AUserCreDate ;
		private DateTime AUserDateLastAuth ;
		private DateTime AUserDateLastChgPwd ;
		private DateTime AUserRecPwdKeyExp ;
		private DateTime AUserActDate ;
		private DateTime AUserBlkLastDate ;
		private DateTime AUserBirthday ;
		private DateTime AV11UserBirthday ;
		private DateTime AV26UserBlkLastDate ;
		private DateTime AV29UserActDate ;
		private DateTime AV34UserRecPwdKeyExp ;
		private DateTime AV35UserDateLastChgPwd ;
		private DateTime AV37UserDateLastAuth ;
		private DateTime AV38UserCreDate ;
		private DateTime AV40UserUpdDate ;
		private bool AUserIsDevice ;
		private bool AUserDataReqComplete ;
		private bool AUserIsDlt ;
		private bool AUserPwdNevExp ;
		private bool AUserChgPwdNexLog ;
		private bool AUserNotChgPwd ;
		private bool AUserIsAct ;
		private bool AUserIsBlk ;
		private bool AUserNotRcvInf ;
		private bool AV24UserNotRcvInf ;
		private bool AV25UserIsBlk ;
		private bool AV27UserIsAct ;
		private bool AV30UserNotChgPwd ;
		private bool AV31UserChgPwdNexLog ;
		private bool AV32UserPwdNevExp ;
		private bool AV36UserIsDlt ;
		private bool AV44UserDataReqComplete ;
		private bool AV46UserIsDevice ;
		/// <summary>
		/// Each n-prefixed flag is true when the matching A field's column was database null. The
		/// nV flags carry that state into the insert's parameters.
		/// </summary>
		private bool nUserDataReqCompleteKey ;
		private bool nUserURLProf ;
		private bool nUserURLImage ;
		private bool nUserUpdUser ;
		private bool nUserUpdDate ;
		private bool nUserCreUser ;
		private bool nUserCreDate ;
		private bool nUserDateLastAuth ;
		private bool nUserDateLastChgPwd ;
		private bool nUserRecPwdKeyExp ;
		private bool nUserRecPwdKey ;
		private bool nUserActDate ;
		private bool nUserActKey ;
		private bool nUserBlkLastDate ;
		private bool nUserTimeZone ;
		private bool nUserLng ;
		private bool nUserPostCode ;
		private bool nCountryId ;
		private bool nUserState ;
		private bool nUserCity ;
		private bool nUserAddress2 ;
		private bool nUserAddress ;
		private bool nUserPhone ;
		private bool nUserBirthday ;
		private bool nUserLastName ;
		private bool nUserFirstName ;
		private bool nUserExtId ;
		private bool nUserPhoto ;
		private bool nV7UserExtId ;
		private bool nV9UserFirstName ;
		private bool nV10UserLastName ;
		private bool nV11UserBirthday ;
		private bool nV13UserPhone ;
		private bool nV14UserAddress ;
		private bool nV15UserAddress2 ;
		private bool nV16UserCity ;
		private bool nV17UserState ;
		private bool nV18CountryId ;
		private bool nV19UserPostCode ;
		private bool nV20UserLng ;
		private bool nV21UserTimeZone ;
		private bool nV22UserPhoto ;
		private bool nV23UserPhoto_GXI ;
		private bool nV26UserBlkLastDate ;
		private bool nV28UserActKey ;
		private bool nV29UserActDate ;
		private bool nV33UserRecPwdKey ;
		private bool nV34UserRecPwdKeyExp ;
		private bool nV35UserDateLastChgPwd ;
		private bool nV37UserDateLastAuth ;
		private bool nV38UserCreDate ;
		private bool nV39UserCreUser ;
		private bool nV40UserUpdDate ;
		private bool nV41UserUpdUser ;
		private bool nV42UserURLImage ;
		private bool nV43UserURLProf ;
		private bool nV45UserDataReqCompleteKey ;
		private bool nV47UserPwdEncryption ;
		/// <summary>
		/// Holds the message for the last row's insert, and is empty unless that insert's status
		/// was 1.
		/// </summary>
		private string Gx_emsg ;
		private IGxDataStore dsGAM ;
		/// <summary>
		/// Besides being loaded in both constructors, dsDefault is used to mark the smart cache
		/// after each insert.
		/// </summary>
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Created by initialize; its cursor numbers 0 and 1 index both the helper's definitions
		/// and the buffer arrays passed to it.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element arrays that the provider writes each fetched row into. The n-prefixed arrays
		/// receive the null indicators, and the others receive the values.
		/// </summary>
		private bool[] P001W2_AUserIsDevice ;
		private string[] P001W2_AUserDataReqCompleteKey ;
		private bool[] P001W2_nUserDataReqCompleteKey ;
		private bool[] P001W2_AUserDataReqComplete ;
		private string[] P001W2_AUserURLProf ;
		private bool[] P001W2_nUserURLProf ;
		private string[] P001W2_AUserURLImage ;
		private bool[] P001W2_nUserURLImage ;
		private string[] P001W2_AUserUpdUser ;
		private bool[] P001W2_nUserUpdUser ;
		private DateTime[] P001W2_AUserUpdDate ;
		private bool[] P001W2_nUserUpdDate ;
		private string[] P001W2_AUserCreUser ;
		private bool[] P001W2_nUserCreUser ;
		private DateTime[] P001W2_AUserCreDate ;
		private bool[] P001W2_nUserCreDate ;
		private DateTime[] P001W2_AUserDateLastAuth ;
		private bool[] P001W2_nUserDateLastAuth ;
		private bool[] P001W2_AUserIsDlt ;
		private DateTime[] P001W2_AUserDateLastChgPwd ;
		private bool[] P001W2_nUserDateLastChgPwd ;
		private DateTime[] P001W2_AUserRecPwdKeyExp ;
		private bool[] P001W2_nUserRecPwdKeyExp ;
		private string[] P001W2_AUserRecPwdKey ;
		private bool[] P001W2_nUserRecPwdKey ;
		private bool[] P001W2_AUserPwdNevExp ;
		private bool[] P001W2_AUserChgPwdNexLog ;
		private bool[] P001W2_AUserNotChgPwd ;
		private DateTime[] P001W2_AUserActDate ;
		private bool[] P001W2_nUserActDate ;
		private string[] P001W2_AUserActKey ;
		private bool[] P001W2_nUserActKey ;
		private bool[] P001W2_AUserIsAct ;
		private DateTime[] P001W2_AUserBlkLastDate ;
		private bool[] P001W2_nUserBlkLastDate ;
		private bool[] P001W2_AUserIsBlk ;
		private bool[] P001W2_AUserNotRcvInf ;
		private string[] P001W2_AUserTimeZone ;
		private bool[] P001W2_nUserTimeZone ;
		private string[] P001W2_AUserLng ;
		private bool[] P001W2_nUserLng ;
		private string[] P001W2_AUserPostCode ;
		private bool[] P001W2_nUserPostCode ;
		private string[] P001W2_ACountryId ;
		private bool[] P001W2_nCountryId ;
		private string[] P001W2_AUserState ;
		private bool[] P001W2_nUserState ;
		private string[] P001W2_AUserCity ;
		private bool[] P001W2_nUserCity ;
		private string[] P001W2_AUserAddress2 ;
		private bool[] P001W2_nUserAddress2 ;
		private string[] P001W2_AUserAddress ;
		private bool[] P001W2_nUserAddress ;
		private string[] P001W2_AUserPhone ;
		private bool[] P001W2_nUserPhone ;
		private string[] P001W2_AUserGender ;
		private DateTime[] P001W2_AUserBirthday ;
		private bool[] P001W2_nUserBirthday ;
		private string[] P001W2_AUserLastName ;
		private bool[] P001W2_nUserLastName ;
		private string[] P001W2_AUserFirstName ;
		private bool[] P001W2_nUserFirstName ;
		private string[] P001W2_AUserPwd ;
		private string[] P001W2_AUserExtId ;
		private bool[] P001W2_nUserExtId ;
		private string[] P001W2_AUserEMail ;
		private string[] P001W2_AUserName ;
		private string[] P001W2_AUserAutTypeName ;
		private string[] P001W2_AUserNameSpace ;
		private string[] P001W2_AUserGUID ;
		private string[] P001W2_AUserPhoto ;
		private bool[] P001W2_nUserPhoto ;
	}

}
