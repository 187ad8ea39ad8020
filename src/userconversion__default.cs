/*
 * Defines the two database cursors of a user copy: a read of 44 columns from gam.User ordered by
 * UserGUID, and an insert of 46 columns into gam.GXA0142. getCursors builds both definitions once
 * into a static table. setParameters hands the binding of insert values to the base helper, and
 * getResults unpacks each fetched User row into the caller's buffers. The select's column order,
 * the buffer indices in getResults and the insert's ParDef order are three separate layouts, and
 * the calling code has to line them up.
 */
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API
{
	public partial class userconversion__default : DataStoreHelperBase, IDataStoreHelper
	{
		public userconversion__default()
		{
		}

		/// <summary>
		/// Binding is delegated to the base helper together with the chosen cursor and its values
		/// array.
		/// </summary>
		void IDataStoreHelper.setParameters( int cursorDef ,IFieldSetter stmt, object[] parms )
		{
			 base.setParameters( cursorDef, stmt, parms);
		}


	/// <summary>
	/// Index 0 is the User select and index 1 the GXA0142 insert. The table is built on the first
	/// call and kept in the static def, which all instances share.
	/// </summary>
	public CursorDef[] getCursors( )
	{
		cursorDefinitions();
		return def;
	}

	private static CursorDef[] def;
	private void cursorDefinitions()
	{
	   // Because of the null check, later calls reuse the same CursorDef objects.
	   if ( def == null )
	   {
			 Object[] prmP001W2;
			 prmP001W2 = new Object[] {
			};
			 // The 46 insert parameters follow the column list and placeholders of cmdBufferP001W3
			 // one for one. Thirty of them are marked Nullable; the other 16 are not.
			 Object[] prmP001W3 = new Object[] {
			new ParDef("AV2UserGUID",GXType.NChar,40,0) ,
			new ParDef("AV3UserNameSpace",GXType.NChar,60,0) ,
			new ParDef("AV4UserAutTypeName",GXType.NChar,60,0) ,
			new ParDef("AV5UserName",GXType.NVarChar,100,60) ,
			new ParDef("AV6UserEMail",GXType.NVarChar,100,0) ,
			new ParDef("AV7UserExtId",GXType.NVarChar,100,60){Nullable=true} ,
			new ParDef("AV8UserPwd",GXType.NChar,254,0) ,
			new ParDef("AV9UserFirstName",GXType.NChar,60,0){Nullable=true} ,
			new ParDef("AV10UserLastName",GXType.NChar,60,0){Nullable=true} ,
			new ParDef("AV11UserBirthday",GXType.Date,8,0){Nullable=true} ,
			new ParDef("AV12UserGender",GXType.NChar,1,0) ,
			new ParDef("AV13UserPhone",GXType.NChar,254,0){Nullable=true} ,
			new ParDef("AV14UserAddress",GXType.NChar,254,0){Nullable=true} ,
			new ParDef("AV15UserAddress2",GXType.NChar,254,0){Nullable=true} ,
			new ParDef("AV16UserCity",GXType.NChar,254,0){Nullable=true} ,
			new ParDef("AV17UserState",GXType.NChar,254,0){Nullable=true} ,
			new ParDef("AV18CountryId",GXType.NChar,9,0){Nullable=true} ,
			new ParDef("AV19UserPostCode",GXType.NChar,60,0){Nullable=true} ,
			new ParDef("AV20UserLng",GXType.NChar,3,0){Nullable=true} ,
			new ParDef("AV21UserTimeZone",GXType.NChar,60,0){Nullable=true} ,
			new ParDef("AV22UserPhoto",GXType.Blob,1024,0){Nullable=true,InDB = true} ,
			new ParDef("AV23UserPhoto_GXI",GXType.NVarChar,2048,0){Nullable=true,AddAtt=true,ImgIdx=20} ,
			new ParDef("AV24UserNotRcvInf",GXType.Boolean,1,0) ,
			new ParDef("AV25UserIsBlk",GXType.Boolean,4,0) ,
			new ParDef("AV26UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
			new ParDef("AV27UserIsAct",GXType.Boolean,4,0) ,
			new ParDef("AV28UserActKey",GXType.NChar,254,0){Nullable=true} ,
			new ParDef("AV29UserActDate",GXType.DateTime,10,5){Nullable=true} ,
			new ParDef("AV30UserNotChgPwd",GXType.Boolean,4,0) ,
			new ParDef("AV31UserChgPwdNexLog",GXType.Boolean,4,0) ,
			new ParDef("AV32UserPwdNevExp",GXType.Boolean,4,0) ,
			new ParDef("AV33UserRecPwdKey",GXType.NChar,254,0){Nullable=true} ,
			new ParDef("AV34UserRecPwdKeyExp",GXType.DateTime,10,5){Nullable=true} ,
			new ParDef("AV35UserDateLastChgPwd",GXType.DateTime,10,5){Nullable=true} ,
			new ParDef("AV36UserIsDlt",GXType.Boolean,4,0) ,
			new ParDef("AV37UserDateLastAuth",GXType.DateTime,10,5){Nullable=true} ,
			new ParDef("AV38UserCreDate",GXType.DateTime,8,5){Nullable=true} ,
			new ParDef("AV39UserCreUser",GXType.NVarChar,250,60){Nullable=true} ,
			new ParDef("AV40UserUpdDate",GXType.DateTime,8,5){Nullable=true} ,
			new ParDef("AV41UserUpdUser",GXType.NVarChar,250,60){Nullable=true} ,
			new ParDef("AV42UserURLImage",GXType.NVarChar,2048,250){Nullable=true} ,
			new ParDef("AV43UserURLProf",GXType.NVarChar,2048,250){Nullable=true} ,
			new ParDef("AV44UserDataReqComplete",GXType.Boolean,4,0) ,
			new ParDef("AV45UserDataReqCompleteKey",GXType.NChar,254,0){Nullable=true} ,
			new ParDef("AV46UserIsDevice",GXType.Boolean,4,0) ,
			new ParDef("AV47UserPwdEncryption",GXType.NChar,3,0){Nullable=true}
			};
			// ImgIdx=20 on UserPhoto_GXI equals the zero-based position of AV22UserPhoto in the
			// list above: AV2UserGUID is at 0, so AVn is at n-2, which puts the photo parameter at
			// 20, just before it.
			string cmdBufferP001W3;
			// UserPhoto and UserPhoto_GXI are separate insert columns, while the select reads only
			// UserPhoto.
			cmdBufferP001W3="INSERT INTO gam.GXA0142(UserGUID, UserNameSpace, UserAutTypeName, UserName, UserEMail, UserExtId, UserPwd, UserFirstName, UserLastName, UserBirthday, UserGender, UserPhone, UserAddress, UserAddress2, UserCity, UserState, CountryId, UserPostCode, UserLng, UserTimeZone, UserPhoto, UserPhoto_GXI, UserNotRcvInf, UserIsBlk, UserBlkLastDate, UserIsAct, UserActKey, UserActDate, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserRecPwdKey, UserRecPwdKeyExp, UserDateLastChgPwd, UserIsDlt, UserDateLastAuth, UserCreDate, UserCreUser, UserUpdDate, UserUpdUser, UserURLImage, UserURLProf, UserDataReqComplete, UserDataReqCompleteKey, UserIsDevice, UserPwdEncryption) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			// The select lists its columns nearly in reverse of the insert, so field numbers don't
			// match insert positions. For example, UserGUID is insert parameter 0 but select field
			// 43, which getResults reads into buf[69].
			def= new CursorDef[] {
				new CursorDef("USERCONVER2", "SELECT UserIsDevice, UserDataReqCompleteKey, UserDataReqComplete, UserURLProf, UserURLImage, UserUpdUser, UserUpdDate, UserCreUser, UserCreDate, UserDateLastAuth, UserIsDlt, UserDateLastChgPwd, UserRecPwdKeyExp, UserRecPwdKey, UserPwdNevExp, UserChgPwdNexLog, UserNotChgPwd, UserActDate, UserActKey, UserIsAct, UserBlkLastDate, UserIsBlk, UserNotRcvInf, UserTimeZone, UserLng, UserPostCode, CountryId, UserState, UserCity, UserAddress2, UserAddress, UserPhone, UserGender, UserBirthday, UserLastName, UserFirstName, UserPwd, UserExtId, UserEMail, UserName, UserAutTypeName, UserNameSpace, UserGUID, UserPhoto FROM gam.User ORDER BY UserGUID ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, true, this,prmP001W2,100, GxCacheFrequency.OFF ,true,false )
				,new CursorDef("USERCONVER3", cmdBufferP001W3, GxErrorMask.GX_NOMASK,prmP001W3)
			};
		}
	}

	/// <summary>
	/// Fills the caller's buffers for cursor 0 only; other cursor numbers leave them untouched. A
	/// column read with a wasNull check takes two slots, its value and then its flag. That makes 44
	/// columns fill 72 slots: 28 columns carry a flag and 16 do not.
	/// </summary>
	public void getResults( int cursor ,
							IFieldGetter rslt,
							Object[] buf )
	{
			switch ( cursor )
			{
					// For example, field 2, UserDataReqCompleteKey, goes to buf[1] with its flag
					// in buf[2], so field 3 lands in buf[3]. String widths match the insert's
					// ParDef sizes, such as 40 for UserGUID, 1 for UserGender and 9 for CountryId.
					// UserBirthday is read with getGXDate to fit its Date parameter.
					case 0 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((String[]) buf[1])[0] = rslt.getString(2, 254);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((bool[]) buf[3])[0] = rslt.getBool(3);
					((String[]) buf[4])[0] = rslt.getVarchar(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((String[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((String[]) buf[8])[0] = rslt.getVarchar(6);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((String[]) buf[12])[0] = rslt.getVarchar(8);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					((DateTime[]) buf[14])[0] = rslt.getGXDateTime(9);
					((bool[]) buf[15])[0] = rslt.wasNull(9);
					((DateTime[]) buf[16])[0] = rslt.getGXDateTime(10);
					((bool[]) buf[17])[0] = rslt.wasNull(10);
					((bool[]) buf[18])[0] = rslt.getBool(11);
					((DateTime[]) buf[19])[0] = rslt.getGXDateTime(12);
					((bool[]) buf[20])[0] = rslt.wasNull(12);
					((DateTime[]) buf[21])[0] = rslt.getGXDateTime(13);
					((bool[]) buf[22])[0] = rslt.wasNull(13);
					((String[]) buf[23])[0] = rslt.getString(14, 254);
					((bool[]) buf[24])[0] = rslt.wasNull(14);
					((bool[]) buf[25])[0] = rslt.getBool(15);
					((bool[]) buf[26])[0] = rslt.getBool(16);
					((bool[]) buf[27])[0] = rslt.getBool(17);
					((DateTime[]) buf[28])[0] = rslt.getGXDateTime(18);
					((bool[]) buf[29])[0] = rslt.wasNull(18);
					((String[]) buf[30])[0] = rslt.getString(19, 254);
					((bool[]) buf[31])[0] = rslt.wasNull(19);
					((bool[]) buf[32])[0] = rslt.getBool(20);
					((DateTime[]) buf[33])[0] = rslt.getGXDateTime(21);
					((bool[]) buf[34])[0] = rslt.wasNull(21);
					((bool[]) buf[35])[0] = rslt.getBool(22);
					((bool[]) buf[36])[0] = rslt.getBool(23);
					((String[]) buf[37])[0] = rslt.getString(24, 60);
					((bool[]) buf[38])[0] = rslt.wasNull(24);
					((String[]) buf[39])[0] = rslt.getString(25, 3);
					((bool[]) buf[40])[0] = rslt.wasNull(25);
					((String[]) buf[41])[0] = rslt.getString(26, 60);
					((bool[]) buf[42])[0] = rslt.wasNull(26);
					((String[]) buf[43])[0] = rslt.getString(27, 9);
					((bool[]) buf[44])[0] = rslt.wasNull(27);
					((String[]) buf[45])[0] = rslt.getString(28, 254);
					((bool[]) buf[46])[0] = rslt.wasNull(28);
					((String[]) buf[47])[0] = rslt.getString(29, 254);
					((bool[]) buf[48])[0] = rslt.wasNull(29);
					((String[]) buf[49])[0] = rslt.getString(30, 254);
					((bool[]) buf[50])[0] = rslt.wasNull(30);
					((String[]) buf[51])[0] = rslt.getString(31, 254);
					((bool[]) buf[52])[0] = rslt.wasNull(31);
					((String[]) buf[53])[0] = rslt.getString(32, 254);
					((bool[]) buf[54])[0] = rslt.wasNull(32);
					((String[]) buf[55])[0] = rslt.getString(33, 1);
					((DateTime[]) buf[56])[0] = rslt.getGXDate(34);
					((bool[]) buf[57])[0] = rslt.wasNull(34);
					((String[]) buf[58])[0] = rslt.getString(35, 60);
					((bool[]) buf[59])[0] = rslt.wasNull(35);
					((String[]) buf[60])[0] = rslt.getString(36, 60);
					((bool[]) buf[61])[0] = rslt.wasNull(36);
					((String[]) buf[62])[0] = rslt.getString(37, 254);
					((String[]) buf[63])[0] = rslt.getVarchar(38);
					((bool[]) buf[64])[0] = rslt.wasNull(38);
					((String[]) buf[65])[0] = rslt.getVarchar(39);
					((String[]) buf[66])[0] = rslt.getVarchar(40);
					((String[]) buf[67])[0] = rslt.getString(41, 60);
					((String[]) buf[68])[0] = rslt.getString(42, 60);
					((String[]) buf[69])[0] = rslt.getString(43, 40);
					((String[]) buf[70])[0] = rslt.getBLOBFile(44, "tmp", "");
					((bool[]) buf[71])[0] = rslt.wasNull(44);
					// Field 44, UserPhoto, is the only one read through getBLOBFile. buf[70]
					// therefore receives a string rather than bytes, and buf[71] holds its null
					// flag.
					return;
			}
	}

}
}
