/*
 * Runs a reorganization of the gam tables through the GeneXus reorg framework. execute first
 * builds the cursor provider, then PreviousCheck checks the starting schema, TablesCount reports
 * row counts, and the eight Reorganize or Create methods are registered as numbered blocks and
 * submitted. Every block sends its DDL over the Default data store: it builds a GxCommand in the
 * shared RGZ field, executes it, then drops it. Auditory and User are rebuilt by creating a
 * scratch table, running a conversion object, dropping the old table and renaming the scratch
 * table into its place before the key and indexes are added. The other blocks widen columns to
 * lvarchar(2048), create RepositoryEvents or add one index.
 */
using System;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;

namespace Jalnora.Security.API
{
   /// <summary>
   /// Instance state is shared across all methods. RGZ is reassigned by every DDL statement, and
   /// the one-element arrays receive cursor results. Because of this, the blocks of one instance
   /// depend on running one after another, which ExecuteTablesReorganization requests with
   /// SetOnlyOneThread before submitting them.
   /// </summary>
   public class reorg : GeneXus.Reorg.GXReorganization
   {
      /// <summary>
      /// Used when this reorg is the top-level run. It creates its own context and loads that
      /// context's data stores before looking up GAM and Default. It sets IsMain to true and
      /// applies the Modern theme.
      /// </summary>
      public reorg( )
      {
         context = new GeneXus.Application.GxContext();
         // This runs before the two GetDataStore lookups below, because those lookups read stores
         // from this same context.
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Used when a caller already owns a context. The stores are taken from that context without
      /// being loaded here, so the caller's context must already provide GAM and Default. IsMain is
      /// false and no theme is set.
      /// </summary>
      public reorg( GeneXus.Application.IGxContext context )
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
      /// initialize must run first. It creates pr_default and the result arrays that PreviousCheck
      /// (through tableexist) and TablesCount read. Without it, pr_default is still null when the
      /// first cursor is executed.
      /// </summary>
      public void execute( )
      {
         initialize();
         executePrivate();
      }

      private void executePrivate( )
      {
         // When PreviousCheck returns false, it has already recorded the reason with
         // SetCheckError, and no count or DDL is run.
         if ( PreviousCheck( ) )
         {
            ExecuteReorganization ();
         }
      }

      /// <summary>
      /// Called by ExecuteReorganization just before SetPrecedence. It has no body, so nothing runs
      /// between the counts and the block setup.
      /// </summary>
      void FirstActions( )
      {
      }

      /// <summary>
      /// Widens three columns of gam.Session in place with ALTER TABLE ... MODIFY, so existing rows
      /// stay in the table. None of the statements is inside a try, so a failure leaves the method
      /// at once and the later columns keep their old type.
      /// </summary>
      public void ReorganizeSession( )
      {
         string scmdbuf;
         scmdbuf = " ALTER TABLE gam.Session MODIFY SesOauthScope lvarchar(2048)  ";
         // Each statement follows four steps: build a GxCommand on dsDefault.Db, set its error
         // mask, execute it, and Drop it before RGZ is reassigned for the next statement.
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.Session MODIFY SesLastURL lvarchar(2048)  ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.Session MODIFY SesURL lvarchar(2048)  ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
      }

      /// <summary>
      /// Same in-place widening as ReorganizeSession, for the three matching columns of
      /// gam.SessionHistory. A failure in one ALTER stops the remaining ones.
      /// </summary>
      public void ReorganizeSessionHistory( )
      {
         string scmdbuf;
         scmdbuf = " ALTER TABLE gam.SessionHistory MODIFY SesHisOauthScope lvarchar(2048)  ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.SessionHistory MODIFY SesHisLastURL lvarchar(2048)  ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.SessionHistory MODIFY SesHisURL lvarchar(2048)  ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
      }

      /// <summary>
      /// Rebuilds gam.Auditory in a fixed order: create scratch table gam.GXA0110, run
      /// auditoryconversion while both tables exist, drop the old Auditory, rename GXA0110 to
      /// Auditory, then add the (RepId, AudId) primary key and index IAUDITORY1. The order matters:
      /// renaming before the drop would clash with the existing name, and the key and index are
      /// attached to the renamed table.
      /// </summary>
      public void ReorganizeAuditory( )
      {
         string scmdbuf;
         try
         {
            // If this CREATE fails, for example because the name GXA0110 is already taken, the
            // catch clears that name and runs the same statement again. The column list is written
            // out in both places, so a column change must be made in both copies.
            scmdbuf = " CREATE TABLE gam.GXA0110 (RepId INT NOT NULL , AudId INT NOT NULL , AudSesRepId INT NOT NULL , AudSesToken CHAR(120) NOT NULL , AudDate DateTime Year to Second NOT NULL , AudActId DECIMAL( 12) NOT NULL , AudPgmName CHAR(254) NOT NULL , AudActKey1 DECIMAL( 12) , AudActKey2 DECIMAL( 12) , AudActKey3 DECIMAL( 12) , AudActKey4 DECIMAL( 12) , AudActPreDet lvarchar(2048) , AudActCurDet lvarchar(2048) , AudActionKeyGUID1 CHAR(40) , AudActionKeyGUID2 CHAR(40) , AudActionKeyChar1 CHAR(254) )  ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            // The name is cleared by trying DROP TABLE, then DROP VIEW, then DROP FUNCTION, each
            // only when the one before threw. A failure of the last one is swallowed, so this
            // nested chain never raises.
            try
            {
               scmdbuf = " DROP TABLE gam.GXA0110 ";
               RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  scmdbuf = " DROP VIEW gam.GXA0110 ";
                  RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     scmdbuf = " DROP FUNCTION gam.GXA0110 ";
                     RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // Second attempt at the scratch table, outside any try. If it fails again, the
            // exception leaves ReorganizeAuditory before any conversion or drop, and the old
            // Auditory table is left untouched.
            scmdbuf = " CREATE TABLE gam.GXA0110 (RepId INT NOT NULL , AudId INT NOT NULL , AudSesRepId INT NOT NULL , AudSesToken CHAR(120) NOT NULL , AudDate DateTime Year to Second NOT NULL , AudActId DECIMAL( 12) NOT NULL , AudPgmName CHAR(254) NOT NULL , AudActKey1 DECIMAL( 12) , AudActKey2 DECIMAL( 12) , AudActKey3 DECIMAL( 12) , AudActKey4 DECIMAL( 12) , AudActPreDet lvarchar(2048) , AudActCurDet lvarchar(2048) , AudActionKeyGUID1 CHAR(40) , AudActionKeyGUID2 CHAR(40) , AudActionKeyChar1 CHAR(254) )  ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // Runs with this reorg's context, after GXA0110 exists and before gam.Auditory is
         // dropped, so both tables are present while it executes.
         new auditoryconversion(context ).execute();
         // Removes the old table with the same TABLE, then VIEW, then FUNCTION fallback. Every
         // failure here is swallowed, so the method goes on to the rename even if nothing was
         // dropped.
         try
         {
            scmdbuf = " DROP TABLE gam.Auditory ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               scmdbuf = " DROP VIEW gam.Auditory ";
               RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  scmdbuf = " DROP FUNCTION gam.Auditory ";
                  RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
               }
            }
         }
         // If Auditory still exists because every drop above failed, this rename throws, and the
         // scratch table keeps whatever the conversion wrote. The statements that follow address
         // the renamed table as gam.Auditory.
         scmdbuf = " RENAME TABLE gam.GXA0110 TO Auditory ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         // The key is added only after the rows are in place. If the converted rows repeat a
         // (RepId, AudId) pair, this statement fails and the method stops before the index is
         // created.
         scmdbuf = " ALTER TABLE gam.Auditory ADD CONSTRAINT PRIMARY KEY(RepId, AudId) ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         // If creating the index fails, the catch drops IAUDITORY1 and creates it once more.
         // Neither of those two statements is guarded, so a second failure leaves the method.
         try
         {
            scmdbuf = " CREATE INDEX gam.IAUDITORY1 ON gam.Auditory (AudActId ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            scmdbuf = " DROP INDEX gam.IAUDITORY1 ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            scmdbuf = " CREATE INDEX gam.IAUDITORY1 ON gam.Auditory (AudActId ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Widens four URL and domain columns of gam.Application in place. As in the other ALTER
      /// blocks, the first failing statement ends the method and skips the rest.
      /// </summary>
      public void ReorganizeApplication( )
      {
         string scmdbuf;
         scmdbuf = " ALTER TABLE gam.Application MODIFY AppCliLocalLoginURL lvarchar(2048)  ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.Application MODIFY AppCliSiteDomain lvarchar(2048)  ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.Application MODIFY AppCliSiteURL lvarchar(2048)  ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         scmdbuf = " ALTER TABLE gam.Application MODIFY AppCliImageURL lvarchar(2048)  ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
      }

      /// <summary>
      /// Rebuilds gam.User the same way as Auditory, through scratch table GXA0142 and
      /// userconversion, then adds the UserGUID primary key and four indexes. Each index has its
      /// own try, so a failed first create does not skip the next index, but a failure inside a
      /// drop-and-recreate fallback ends the method.
      /// </summary>
      public void ReorganizeUser( )
      {
         string scmdbuf;
         try
         {
            // This statement text is repeated for the retry in the catch below. A column change
            // has to be made in both copies, or the retry would build a different table from the
            // first attempt.
            scmdbuf = " CREATE TABLE gam.GXA0142 (UserGUID CHAR(40) NOT NULL , UserNameSpace CHAR(60) NOT NULL , UserAutTypeName CHAR(60) NOT NULL , UserName varchar(100,60) NOT NULL , UserEMail varchar(100) NOT NULL , UserExtId varchar(100,60) , UserPwd CHAR(254) NOT NULL , UserFirstName CHAR(60) , UserLastName CHAR(60) , UserBirthday DateTime Year to Day , UserGender CHAR(1) NOT NULL , UserPhone CHAR(254) , UserAddress CHAR(254) , UserAddress2 CHAR(254) , UserCity CHAR(254) , UserState CHAR(254) , CountryId CHAR(9) , UserPostCode CHAR(60) , UserLng CHAR(3) , UserTimeZone CHAR(60) , UserPhoto BYTE , UserPhoto_GXI lvarchar(2048) , UserNotRcvInf BOOLEAN NOT NULL , UserIsBlk BOOLEAN NOT NULL , UserBlkLastDate DateTime Year to Second , UserIsAct BOOLEAN NOT NULL , UserActKey CHAR(254) , UserActDate DateTime Year to Second , UserNotChgPwd BOOLEAN NOT NULL , UserChgPwdNexLog BOOLEAN NOT NULL , UserPwdNevExp BOOLEAN NOT NULL , UserRecPwdKey CHAR(254) , UserRecPwdKeyExp DateTime Year to Second , UserDateLastChgPwd DateTime Year to Second , UserIsDlt BOOLEAN NOT NULL , UserDateLastAuth DateTime Year to Second , UserCreDate DateTime Year to Second , UserCreUser varchar(250,60) , UserUpdDate DateTime Year to Second , UserUpdUser varchar(250,60) , UserURLImage lvarchar(2048) , UserURLProf lvarchar(2048) , UserDataReqComplete BOOLEAN NOT NULL , UserDataReqCompleteKey CHAR(254) , UserIsDevice BOOLEAN NOT NULL , UserPwdEncryption CHAR(3) )  ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            // Clears the name GXA0142 by trying to drop a table, then a view, then a function. The
            // last failure is swallowed, so the retry below always runs.
            try
            {
               scmdbuf = " DROP TABLE gam.GXA0142 ";
               RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  scmdbuf = " DROP VIEW gam.GXA0142 ";
                  RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     scmdbuf = " DROP FUNCTION gam.GXA0142 ";
                     RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // Unguarded retry. A second failure ends ReorganizeUser before userconversion runs or
            // gam.User is dropped.
            scmdbuf = " CREATE TABLE gam.GXA0142 (UserGUID CHAR(40) NOT NULL , UserNameSpace CHAR(60) NOT NULL , UserAutTypeName CHAR(60) NOT NULL , UserName varchar(100,60) NOT NULL , UserEMail varchar(100) NOT NULL , UserExtId varchar(100,60) , UserPwd CHAR(254) NOT NULL , UserFirstName CHAR(60) , UserLastName CHAR(60) , UserBirthday DateTime Year to Day , UserGender CHAR(1) NOT NULL , UserPhone CHAR(254) , UserAddress CHAR(254) , UserAddress2 CHAR(254) , UserCity CHAR(254) , UserState CHAR(254) , CountryId CHAR(9) , UserPostCode CHAR(60) , UserLng CHAR(3) , UserTimeZone CHAR(60) , UserPhoto BYTE , UserPhoto_GXI lvarchar(2048) , UserNotRcvInf BOOLEAN NOT NULL , UserIsBlk BOOLEAN NOT NULL , UserBlkLastDate DateTime Year to Second , UserIsAct BOOLEAN NOT NULL , UserActKey CHAR(254) , UserActDate DateTime Year to Second , UserNotChgPwd BOOLEAN NOT NULL , UserChgPwdNexLog BOOLEAN NOT NULL , UserPwdNevExp BOOLEAN NOT NULL , UserRecPwdKey CHAR(254) , UserRecPwdKeyExp DateTime Year to Second , UserDateLastChgPwd DateTime Year to Second , UserIsDlt BOOLEAN NOT NULL , UserDateLastAuth DateTime Year to Second , UserCreDate DateTime Year to Second , UserCreUser varchar(250,60) , UserUpdDate DateTime Year to Second , UserUpdUser varchar(250,60) , UserURLImage lvarchar(2048) , UserURLProf lvarchar(2048) , UserDataReqComplete BOOLEAN NOT NULL , UserDataReqCompleteKey CHAR(254) , UserIsDevice BOOLEAN NOT NULL , UserPwdEncryption CHAR(3) )  ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // Runs after GXA0142 exists and before gam.User is dropped, so the old and new tables are
         // both present during the conversion.
         new userconversion(context ).execute();
         // Drops the old table through the TABLE, VIEW, FUNCTION fallback. All failures are
         // swallowed, and the rename below then fails if gam.User is still there.
         try
         {
            scmdbuf = " DROP TABLE gam.User ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               scmdbuf = " DROP VIEW gam.User ";
               RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  scmdbuf = " DROP FUNCTION gam.User ";
                  RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
               }
            }
         }
         // If gam.User could not be dropped, this rename throws, and GXA0142 keeps the converted
         // rows.
         scmdbuf = " RENAME TABLE gam.GXA0142 TO User ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         // Added after the data is loaded. Converted rows that repeat a UserGUID make this
         // statement fail, and then no index is built.
         scmdbuf = " ALTER TABLE gam.User ADD CONSTRAINT PRIMARY KEY(UserGUID) ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         // Index on UserNameSpace, UserAutTypeName, UserName and UserIsDlt. On failure it is
         // dropped and created again, and an error in that fallback is not caught.
         try
         {
            scmdbuf = " CREATE INDEX gam.UUSERLOGIN ON gam.User (UserNameSpace ,UserAutTypeName ,UserName ,UserIsDlt ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            scmdbuf = " DROP INDEX gam.UUSERLOGIN ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            scmdbuf = " CREATE INDEX gam.UUSERLOGIN ON gam.User (UserNameSpace ,UserAutTypeName ,UserName ,UserIsDlt ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // Single-column index on CountryId, using the same create, or drop-and-recreate, pattern
         // as the other indexes.
         try
         {
            scmdbuf = " CREATE INDEX gam.IUSERCOUNTRY ON gam.User (CountryId ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            scmdbuf = " DROP INDEX gam.IUSERCOUNTRY ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            scmdbuf = " CREATE INDEX gam.IUSERCOUNTRY ON gam.User (CountryId ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // Index on UserNameSpace, UserAutTypeName, UserEMail and UserIsDlt. It has the same
         // column order as UUSERLOGIN, with UserEMail in place of UserName.
         try
         {
            scmdbuf = " CREATE INDEX gam.UUSEREMAIL ON gam.User (UserNameSpace ,UserAutTypeName ,UserEMail ,UserIsDlt ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            scmdbuf = " DROP INDEX gam.UUSEREMAIL ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            scmdbuf = " CREATE INDEX gam.UUSEREMAIL ON gam.User (UserNameSpace ,UserAutTypeName ,UserEMail ,UserIsDlt ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         // Index on UserNameSpace, UserAutTypeName, UserExtId and UserIsDlt. It is the last step
         // of the User rebuild.
         try
         {
            scmdbuf = " CREATE INDEX gam.UUSEREXTID ON gam.User (UserNameSpace ,UserAutTypeName ,UserExtId ,UserIsDlt ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            scmdbuf = " DROP INDEX gam.UUSEREXTID ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            scmdbuf = " CREATE INDEX gam.UUSEREXTID ON gam.User (UserNameSpace ,UserAutTypeName ,UserExtId ,UserIsDlt ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Widens one column of gam.AppAuthReq in place. A failure propagates to the caller.
      /// </summary>
      public void ReorganizeAppAuthReq( )
      {
         string scmdbuf;
         scmdbuf = " ALTER TABLE gam.AppAuthReq MODIFY AppAuthReqRedirURL lvarchar(2048)  ";
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
         RGZ.ExecuteStmt();
         RGZ.Drop();
      }

      /// <summary>
      /// Creates gam.RepositoryEvents with its primary key declared inside CREATE TABLE, so no
      /// later ALTER is needed as in the rebuilt tables. The catch drops whatever holds the name
      /// and creates the table again, which would discard an existing table's rows. When
      /// MustRunCheck returns true, PreviousCheck stops the whole run beforehand if
      /// RepositoryEvents already exists.
      /// </summary>
      public void CreateRepositoryEvents( )
      {
         string scmdbuf;
         try
         {
            scmdbuf = " CREATE TABLE gam.RepositoryEvents (RepId INT NOT NULL , RepEveEntity CHAR(60) NOT NULL , RepEveAction CHAR(20) NOT NULL , RepEveClassName CHAR(60) NOT NULL , RepEveFileName CHAR(254) NOT NULL , RepEveMethodName CHAR(60) NOT NULL , PRIMARY KEY(RepId, RepEveEntity, RepEveAction, RepEveClassName))  ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            try
            {
               scmdbuf = " DROP TABLE gam.RepositoryEvents ";
               RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            catch
            {
               try
               {
                  scmdbuf = " DROP VIEW gam.RepositoryEvents ";
                  RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
               }
               catch
               {
                  try
                  {
                     scmdbuf = " DROP FUNCTION gam.RepositoryEvents ";
                     RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
                     RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
                     RGZ.ExecuteStmt();
                     RGZ.Drop();
                  }
                  catch
                  {
                  }
               }
            }
            // Unguarded retry. A second failure propagates out of the block.
            scmdbuf = " CREATE TABLE gam.RepositoryEvents (RepId INT NOT NULL , RepEveEntity CHAR(60) NOT NULL , RepEveAction CHAR(20) NOT NULL , RepEveClassName CHAR(60) NOT NULL , RepEveFileName CHAR(254) NOT NULL , RepEveMethodName CHAR(60) NOT NULL , PRIMARY KEY(RepId, RepEveEntity, RepEveAction, RepEveClassName))  ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Adds one index on (RepId, AppId, AppMnuId, AppMnuOptOrder) to gam.AppMenuOption. The table
      /// itself is not altered. On failure the index is dropped and created once more.
      /// </summary>
      public void ReorganizeAppMenuOption( )
      {
         string scmdbuf;
         try
         {
            scmdbuf = " CREATE INDEX gam.UAPPMENUOPTION ON gam.AppMenuOption (RepId ,AppId ,AppMnuId ,AppMnuOptOrder ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
         catch
         {
            scmdbuf = " DROP INDEX gam.UAPPMENUOPTION ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_MASKLOOPLOCK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
            scmdbuf = " CREATE INDEX gam.UAPPMENUOPTION ON gam.AppMenuOption (RepId ,AppId ,AppMnuId ,AppMnuOptOrder ) ";
            RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, scmdbuf, dsDefault, 0, true, false, null);
            RGZ.ErrorMask = GeneXus.Data.GxErrorMask.GX_NOMASK | GeneXus.Data.GxErrorMask.GX_MASKDUPKEY;
            RGZ.ExecuteStmt();
            RGZ.Drop();
         }
      }

      /// <summary>
      /// Prints one row count per table that the blocks touch, in block-number order. Cursors 0 to
      /// 6 each write a single value into element 0 of the matching array given to pr_default in
      /// initialize. For example, if gam.Session holds 3 rows, execute(0) leaves 3 in
      /// P00012_ASessionCount[0], SessionCount becomes 3, and PrintRecordCount reports it under
      /// Session. In resume mode nothing is counted or printed.
      /// </summary>
      private void TablesCount( )
      {
         if ( ! IsResumeMode( ) )
         {
            /* Using cursor P00012 */
            pr_default.execute(0);
            SessionCount = P00012_ASessionCount[0];
            pr_default.close(0);
            PrintRecordCount("Session", SessionCount);
            /* Using cursor P00023 */
            pr_default.execute(1);
            SessionHistoryCount = P00023_ASessionHistoryCount[0];
            pr_default.close(1);
            PrintRecordCount("SessionHistory", SessionHistoryCount);
            /* Using cursor P00034 */
            pr_default.execute(2);
            AuditoryCount = P00034_AAuditoryCount[0];
            pr_default.close(2);
            PrintRecordCount("Auditory", AuditoryCount);
            /* Using cursor P00045 */
            pr_default.execute(3);
            ApplicationCount = P00045_AApplicationCount[0];
            pr_default.close(3);
            PrintRecordCount("Application", ApplicationCount);
            /* Using cursor P00056 */
            pr_default.execute(4);
            UserCount = P00056_AUserCount[0];
            pr_default.close(4);
            PrintRecordCount("User", UserCount);
            /* Using cursor P00067 */
            pr_default.execute(5);
            AppAuthReqCount = P00067_AAppAuthReqCount[0];
            pr_default.close(5);
            PrintRecordCount("AppAuthReq", AppAuthReqCount);
            /* Using cursor P00078 */
            pr_default.execute(6);
            AppMenuOptionCount = P00078_AAppMenuOptionCount[0];
            pr_default.close(6);
            PrintRecordCount("AppMenuOption", AppMenuOptionCount);
         }
      }

      /// <summary>
      /// Confirms the schema is in the state the blocks expect. Auditory and User must exist
      /// because they are converted and dropped, and RepositoryEvents must not exist because block
      /// 7 creates it. The checks run in that order and stop at the first failure, which records a
      /// message through SetCheckError and returns false. When MustRunCheck is false, every check
      /// is skipped and true is returned.
      /// </summary>
      private bool PreviousCheck( )
      {
         if ( ! MustRunCheck( ) )
         {
            return true ;
         }
         // All three lookups use the gam schema, the same schema named in every DDL statement of
         // this class.
         sSchemaVar = "gam";
         if ( ! tableexist("Auditory", sSchemaVar) )
         {
            GeneXus.Reorg.GXReorganization.SetCheckError( GeneXus.Resources.GXResourceManager.GetMessage("GXM_table_not_exist", new   object[]  {"Auditory"}) );
            return false ;
         }
         if ( ! tableexist("User", sSchemaVar) )
         {
            GeneXus.Reorg.GXReorganization.SetCheckError( GeneXus.Resources.GXResourceManager.GetMessage("GXM_table_not_exist", new   object[]  {"User"}) );
            return false ;
         }
         if ( tableexist("RepositoryEvents", sSchemaVar) )
         {
            GeneXus.Reorg.GXReorganization.SetCheckError( GeneXus.Resources.GXResourceManager.GetMessage("GXM_table_exist", new   object[]  {"RepositoryEvents"}) );
            return false ;
         }
         return true ;
      }

      /// <summary>
      /// Runs cursor 7 with the table and schema names as parameters and returns true when the
      /// cursor yields at least one row. For tableexist("Auditory", "gam"), zero rows leave the
      /// loop unentered and false is returned. One or more rows each set the flag, so three rows
      /// still give true. The loop reads until getStatus(7) returns 101. Each row's names are
      /// copied into the shared tablename and schemaname fields, so after a call those fields hold
      /// the last row read.
      /// </summary>
      bool tableexist( String sTableName ,
                       String sMySchemaName )
      {
         bool returntableexist=false;
         /* Using cursor P00089 */
         pr_default.execute(7, new Object[] {sTableName, sMySchemaName});
         while ( (pr_default.getStatus(7) != 101) )
         {
            tablename = P00089_Atablename[0];
            ntablename = P00089_ntablename[0];
            schemaname = P00089_Aschemaname[0];
            nschemaname = P00089_nschemaname[0];
            returntableexist = true;
            pr_default.readNext(7);
         }
         // The cursor is closed after the loop on both the found and not-found paths.
         // PreviousCheck then executes cursor 7 again for the next table.
         pr_default.close(7);
         return returntableexist ;
      }

      /// <summary>
      /// Same pattern as tableexist, on cursor 8, with a column name as the third parameter: it
      /// returns true when the cursor yields any row. Each row's table, schema, column and both
      /// tabid values are copied into the shared fields, overwriting what earlier calls left there.
      /// </summary>
      bool ColumnExist( String sTableName ,
                        String sMySchemaName ,
                        String sMyColumnName )
      {
         bool returnColumnExist=false;
         /* Using cursor P000910 */
         pr_default.execute(8, new Object[] {sTableName, sMySchemaName, sMyColumnName});
         while ( (pr_default.getStatus(8) != 101) )
         {
            tablename = P000910_Atablename[0];
            ntablename = P000910_ntablename[0];
            schemaname = P000910_Aschemaname[0];
            nschemaname = P000910_nschemaname[0];
            columnname = P000910_Acolumnname[0];
            ncolumnname = P000910_ncolumnname[0];
            tabid = P000910_Atabid[0];
            ntabid = P000910_ntabid[0];
            tabid1 = P000910_Atabid1[0];
            ntabid1 = P000910_ntabid1[0];
            returnColumnExist = true;
            pr_default.readNext(8);
         }
         pr_default.close(8);
         return returnColumnExist ;
      }

      /// <summary>
      /// Public route to cleanup.
      /// </summary>
      public void UtilsCleanup( )
      {
         cleanup();
      }

      /// <summary>
      /// Commits the data stores through pr_default, then closes cursors. It relies on initialize
      /// having created pr_default.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores( "", pr_default);
         CloseOpenCursors();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Registers each block by a number and by the name of one public method of this class. The
      /// name strings must match those methods exactly. The numbers 1 to 8 are the same ones given
      /// messages in SetPrecedencetables.
      /// </summary>
      private void ExecuteOnlyTablesReorganization( )
      {
         GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 1, "ReorganizeSession");
         GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 2, "ReorganizeSessionHistory");
         GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 3, "ReorganizeAuditory");
         GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 4, "ReorganizeApplication");
         GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 5, "ReorganizeUser");
         GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 6, "ReorganizeAppAuthReq");
         GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 7, "CreateRepositoryEvents");
         GeneXus.Reorg.ReorgExecute.RegisterBlockForSubmit( 8, "ReorganizeAppMenuOption");
      }

      private void ExecuteOnlyRisReorganization( )
      {
      }

      /// <summary>
      /// All blocks are registered before submission. One thread is requested before SubmitAll,
      /// which matters because every block reuses the same RGZ field.
      /// </summary>
      private void ExecuteTablesReorganization( )
      {
         ExecuteOnlyTablesReorganization( );
         ExecuteOnlyRisReorganization( );
         GeneXus.Reorg.ReorgExecute.SetOnlyOneThread();
         GeneXus.Reorg.ReorgExecute.SubmitAll();
      }

      private void SetPrecedence( )
      {
         SetPrecedencetables( ) ;
         SetPrecedenceris( ) ;
      }

      /// <summary>
      /// Gives each block number its progress message. Block 7 uses GXM_filecrea because
      /// RepositoryEvents is created; the others use GXM_fileupdate with the table name. Each
      /// message id equals the block number registered for that table.
      /// </summary>
      private void SetPrecedencetables( )
      {
         GeneXus.Reorg.GXReorganization.SetMsg( 1, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[]  {"Session", ""}) );
         GeneXus.Reorg.GXReorganization.SetMsg( 2, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[]  {"SessionHistory", ""}) );
         GeneXus.Reorg.GXReorganization.SetMsg( 3, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[]  {"Auditory", ""}) );
         GeneXus.Reorg.GXReorganization.SetMsg( 4, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[]  {"Application", ""}) );
         GeneXus.Reorg.GXReorganization.SetMsg( 5, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[]  {"User", ""}) );
         GeneXus.Reorg.GXReorganization.SetMsg( 6, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[]  {"AppAuthReq", ""}) );
         GeneXus.Reorg.GXReorganization.SetMsg( 7, GeneXus.Resources.GXResourceManager.GetMessage("GXM_filecrea", new   object[]  {"RepositoryEvents", ""}) );
         GeneXus.Reorg.GXReorganization.SetMsg( 8, GeneXus.Resources.GXResourceManager.GetMessage("GXM_fileupdate", new   object[]  {"AppMenuOption", ""}) );
      }

      private void SetPrecedenceris( )
      {
      }

      /// <summary>
      /// Proceeds only while ErrCode is 0. Counts come first; when PrintOnlyRecordCount is true,
      /// the run ends there and no block is registered or submitted.
      /// </summary>
      private void ExecuteReorganization( )
      {
         if ( ErrCode == 0 )
         {
            TablesCount( );
            if ( ! PrintOnlyRecordCount( ) )
            {
               FirstActions( ) ;
               SetPrecedence( ) ;
               ExecuteTablesReorganization();
            }
         }
      }

      /// <summary>
      /// Resets the working fields and allocates every result array before building pr_default,
      /// because the arrays are passed into the provider. The position of each inner array sets its
      /// cursor number: index 0 is the Session count, 6 is the AppMenuOption count, 7 feeds
      /// tableexist and 8 feeds ColumnExist. These match the numbers passed to execute elsewhere,
      /// so reordering the arrays without changing those numbers would send results into the wrong
      /// fields.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P00012_ASessionCount = new int[1] ;
         P00023_ASessionHistoryCount = new int[1] ;
         P00034_AAuditoryCount = new int[1] ;
         P00045_AApplicationCount = new int[1] ;
         P00056_AUserCount = new int[1] ;
         P00067_AAppAuthReqCount = new int[1] ;
         P00078_AAppMenuOptionCount = new int[1] ;
         sSchemaVar = "";
         sTableName = "";
         sMySchemaName = "";
         tablename = "";
         ntablename = false ;
         schemaname = "";
         nschemaname = false ;
         P00089_Atablename = new string[] {""} ;
         P00089_ntablename = new bool[] {false} ;
         P00089_Aschemaname = new string[] {""} ;
         P00089_nschemaname = new bool[] {false} ;
         sMyColumnName = "";
         columnname = "";
         ncolumnname = false ;
         tabid = "";
         ntabid = false ;
         tabid1 = "";
         ntabid1 = false ;
         P000910_Atablename = new string[] {""} ;
         P000910_ntablename = new bool[] {false} ;
         P000910_Aschemaname = new string[] {""} ;
         P000910_nschemaname = new bool[] {false} ;
         P000910_Acolumnname = new string[] {""} ;
         P000910_ncolumnname = new bool[] {false} ;
         P000910_Atabid = new string[] {""} ;
         P000910_ntabid = new bool[] {false} ;
         P000910_Atabid1 = new string[] {""} ;
         P000910_ntabid1 = new bool[] {false} ;
         pr_default = new DataStoreProvider(context, new reorg__default(),
            new Object[][] {
                new Object[] {
               P00012_ASessionCount
               }
               , new Object[] {
               P00023_ASessionHistoryCount
               }
               , new Object[] {
               P00034_AAuditoryCount
               }
               , new Object[] {
               P00045_AApplicationCount
               }
               , new Object[] {
               P00056_AUserCount
               }
               , new Object[] {
               P00067_AAppAuthReqCount
               }
               , new Object[] {
               P00078_AAppMenuOptionCount
               }
               , new Object[] {
               P00089_Atablename, P00089_Aschemaname
               }
               , new Object[] {
               P000910_Atablename, P000910_Aschemaname, P000910_Acolumnname, P000910_Atabid, P000910_Atabid1
               }
            }
         );
      }

      /// <summary>
      /// Checked by ExecuteReorganization; any value other than 0 skips the counts and all blocks.
      /// </summary>
      protected short ErrCode ;
      /// <summary>
      /// Row counts set by TablesCount from the one-element arrays, one count per table.
      /// </summary>
      protected int SessionCount ;
      protected int SessionHistoryCount ;
      protected int AuditoryCount ;
      protected int ApplicationCount ;
      protected int UserCount ;
      protected int AppAuthReqCount ;
      protected int AppMenuOptionCount ;
      /// <summary>
      /// The block methods declare their own local scmdbuf, which hides this field; initialize only
      /// resets it.
      /// </summary>
      protected string scmdbuf ;
      protected string sSchemaVar ;
      protected string sTableName ;
      protected string sMySchemaName ;
      protected string sMyColumnName ;
      /// <summary>
      /// Set together with the matching string fields when tableexist or ColumnExist read a row.
      /// </summary>
      protected bool ntablename ;
      protected bool nschemaname ;
      protected bool ncolumnname ;
      protected bool ntabid ;
      protected bool ntabid1 ;
      protected string tablename ;
      protected string schemaname ;
      protected string columnname ;
      protected string tabid ;
      protected string tabid1 ;
      protected GeneXus.Data.IGxDataStore dsGAM;
      /// <summary>
      /// Every DDL statement runs on dsDefault.Db.
      /// </summary>
      protected GeneXus.Data.IGxDataStore dsDefault;
      /// <summary>
      /// Reassigned for every statement and dropped after that statement runs, so it only ever
      /// refers to the latest command.
      /// </summary>
      protected GeneXus.Data.ADO.GxCommand RGZ ;
      /// <summary>
      /// Created in initialize; its cursors 0 to 8 are addressed by number.
      /// </summary>
      protected IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element arrays for cursors 0 to 6; each cursor leaves its count in element 0.
      /// </summary>
      protected int[] P00012_ASessionCount ;
      protected int[] P00023_ASessionHistoryCount ;
      protected int[] P00034_AAuditoryCount ;
      protected int[] P00045_AApplicationCount ;
      protected int[] P00056_AUserCount ;
      protected int[] P00067_AAppAuthReqCount ;
      protected int[] P00078_AAppMenuOptionCount ;
      /// <summary>
      /// Row buffers for cursor 7, read by tableexist.
      /// </summary>
      protected string[] P00089_Atablename ;
      protected bool[] P00089_ntablename ;
      protected string[] P00089_Aschemaname ;
      protected bool[] P00089_nschemaname ;
      /// <summary>
      /// Row buffers for cursor 8, read by ColumnExist.
      /// </summary>
      protected string[] P000910_Atablename ;
      protected bool[] P000910_ntablename ;
      protected string[] P000910_Aschemaname ;
      protected bool[] P000910_nschemaname ;
      protected string[] P000910_Acolumnname ;
      protected bool[] P000910_ncolumnname ;
      protected string[] P000910_Atabid ;
      protected bool[] P000910_ntabid ;
      protected string[] P000910_Atabid1 ;
      protected bool[] P000910_ntabid1 ;
   }

}
