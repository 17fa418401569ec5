/*
 * Loads an editor criteria record with its related rows, and saves it back with its child links
 * inside one transaction. GetByPrimaryKey passes through to GetByPrimaryKeyForEditorGroup with no
 * group filter. On a deep load, that method attaches permissions, file links and files. For
 * value-message criteria it also fetches value messages with their statements, platforms, badges
 * and permissions in bulk, then groups them by key. Save snapshots the stored file links and calls
 * the base save. For JSON entities it then reconciles group, file, platform and value-message
 * links, moves uploaded files, commits, and only then deletes removed files from disk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using Welravia.Library.Utils;
using Base.Data.DataAccess;
using Base.Business.Entities;
using Base.Business.Service.Generated;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    [System.Serializable()]
	public class CSEditorCriteria : CSEditorCriteriaBase
	{
		/// <summary>
		/// Delegates with FilterEditorGroupID 0. The filter only matters in view-all mode, where
		/// the value-message queries then run with a group filter of 0.
		/// </summary>
		public override CEEditorCriteria GetByPrimaryKey(int AuthUserID, int EditorCriteria_ID , bool Deep_Load)
		{
			return GetByPrimaryKeyForEditorGroup(AuthUserID, EditorCriteria_ID, 0, Deep_Load);
		}
		
		
		/// <summary>
		/// Starts from the base lookup. When a deep load is requested, it fills the entity's child
		/// collections, replacing every null query result with an empty collection so callers can
		/// enumerate without null checks.
		/// </summary>
		public CEEditorCriteria GetByPrimaryKeyForEditorGroup(int AuthUserID, int EditorCriteria_ID, int FilterEditorGroupID, bool Deep_Load)
		{
		    CEEditorCriteria Obj = base.GetByPrimaryKey(AuthUserID, EditorCriteria_ID, Deep_Load);
			
			// Children are loaded only for a deep load of a found record with a nonzero ID.
			// Otherwise the base result is returned as is, possibly null.
			if (Deep_Load && Obj != null && Obj.EditorCriteriaID != 0)
			{
				// Permissions whose foreign type is EditorCriteria and whose entity is this
				// criteria. The OR-ed column flags choose which columns are loaded.
				Obj.EditorGroupForeignPermissions = new CSEditorGroupForeignPermission().GetByForeignKey(AuthUserID, 0, (int) global::Base.Business.Entities.enCEEditorForeignType.EditorCriteria, Obj.EditorCriteriaID, 0, Entities.enColEditorGroupForeignPermission.EditorForeignTypeID | Entities.enColEditorGroupForeignPermission.EntityID | Entities.enColEditorGroupForeignPermission.EditorGroupID | Entities.enColEditorGroupForeignPermission.CAllow | Entities.enColEditorGroupForeignPermission.CDeny | Entities.enColEditorGroupForeignPermission.RAllow | Entities.enColEditorGroupForeignPermission.RDeny | Entities.enColEditorGroupForeignPermission.UAllow | Entities.enColEditorGroupForeignPermission.UDeny | Entities.enColEditorGroupForeignPermission.DAllow | Entities.enColEditorGroupForeignPermission.DDeny, true, 0, 0);
				if (Obj.EditorGroupForeignPermissions == null)
				{
					Obj.EditorGroupForeignPermissions = new CEEditorGroupForeignPermissions();
				}
				Obj.EditorCriteriaFiles = new CSEditorCriteriaFile().GetByForeignKey(AuthUserID, Obj.EditorCriteriaID, 0, Entities.enColEditorCriteriaFile.EditorCriteriaFileID | Entities.enColEditorCriteriaFile.EditorCriteriaID | Entities.enColEditorCriteriaFile.FileID | Entities.enColEditorCriteriaFile.DisplayOrderType | Entities.enColEditorCriteriaFile.DisplayOrder, true, 0, 0);
				if (Obj.EditorCriteriaFiles == null)
				{
					Obj.EditorCriteriaFiles = new CEEditorCriteriaFiles();
				}
				// The files themselves are loaded through CSFile by criteria ID, limited to the
				// flagged columns.
				Obj.FileList = new CSFile().GetByForeignKey(AuthUserID, -1, Obj.EditorCriteriaID, 1, null, -1, Entities.enColFile.EditorCriteriaFileID | Entities.enColFile.EditorCriteriaID | Entities.enColFile.FileID | Entities.enColFile.Name | Entities.enColFile.Extension | Entities.enColFile.LocalFolderPath | Entities.enColFile.GeneratedName, true, 0, 0);
				if (Obj.FileList == null)
				{
					Obj.FileList = new CEFiles();
				}
				// Only value-message criteria get platforms, value-message links and value
				// messages. For other criteria these collections are left untouched.
				if (Obj.IsValueMessageForeignType())
				{
					Obj.EditorCriteriaPlatforms = new CSEditorCriteriaPlatform().GetByForeignKey(AuthUserID, Obj.EditorCriteriaID, 0, Entities.enColEditorCriteriaPlatform.EditorCriteriaPlatformID | Entities.enColEditorCriteriaPlatform.EditorCriteriaID | Entities.enColEditorCriteriaPlatform.PlatformID, true, 0, 0);
					if (Obj.EditorCriteriaPlatforms == null)
					{
						Obj.EditorCriteriaPlatforms = new CEEditorCriteriaPlatforms();
					}
					Obj.EditorCriteriaValueMessages = new CSEditorCriteriaValueMessage().GetByForeignKey(AuthUserID, Obj.EditorCriteriaID, 0, Entities.enColEditorCriteriaValueMessage.EditorCriteriaValueMessageID | Entities.enColEditorCriteriaValueMessage.EditorCriteriaID | Entities.enColEditorCriteriaValueMessage.ValueMessageID, true, 0, 0);
					if (Obj.EditorCriteriaValueMessages == null)
					{
						Obj.EditorCriteriaValueMessages = new CEEditorCriteriaValueMessages();
					}
					var IsViewAllMode = Obj.IsViewAllMode();
					CEValueMessages ValueMessages = null;
					CEValueMessageStatements ValueMessageStatements = null;
					CEValueMessagePlatforms ValueMessagePlatforms = null;
					CEValueMessageBadges ValueMessageBadges = null;
					CEEditorGroupForeignPermissions editorGroupForeignPermissions = null;
					// In view-all mode the child queries are filtered by FilterEditorGroupID with
					// 0 in the criteria slot. Permissions are not queried here, so they stay null,
					// become empty below, and no value message gets permissions in this mode.
					if (IsViewAllMode)
					{
						ValueMessages = new CSValueMessage().GetByForeignKey(AuthUserID, 0, 0, FilterEditorGroupID, Entities.enColValueMessage.ValueMessageID | Entities.enColValueMessage.ValueMessageLiteralID | Entities.enColValueMessage.DelayAfterTimes | Entities.enColValueMessage.DelayAfterSeconds | Entities.enColValueMessage.SleepTimeAfter | Entities.enColValueMessage.TitleMessageTypeID | Entities.enColValueMessage.BodyMessageTypeID | Entities.enColValueMessage.PersistentPrefix | Entities.enColValueMessage.InputPrefix | Entities.enColValueMessage.ControlType | Entities.enColValueMessage.ClickType | Entities.enColValueMessage.IconImageIndex | Entities.enColValueMessage.IconImageType, true, 0, 0);
						ValueMessageStatements = new CSValueMessageStatement().GetByForeignKey(AuthUserID, 0, 0, 0, FilterEditorGroupID, Entities.enColValueMessageStatement.ValueMessageStatementID | Entities.enColValueMessageStatement.ValueMessageID | Entities.enColValueMessageStatement.RuleExpressionID | Entities.enColValueMessageStatement.MessageLiteralValueType | Entities.enColValueMessageStatement.MessageLiteralText | Entities.enColValueMessageStatement.MessageFunctionID | Entities.enColValueMessageStatement.IsMessageNegation | Entities.enColValueMessageStatement.MessageCaseType | Entities.enColValueMessageStatement.MessageCaseLiteralText | Entities.enColValueMessageStatement.MessageCaseFunctionID | Entities.enColValueMessageStatement.TextForeignType | Entities.enColValueMessageStatement.AddSpaceBefore | Entities.enColValueMessageStatement.AddSpaceAfter | Entities.enColValueMessageStatement.DisplayOrder, true, 0, 0);
						ValueMessagePlatforms = new CSValueMessagePlatform().GetByForeignKey(AuthUserID, 0, 0, 0, FilterEditorGroupID, Entities.enColValueMessagePlatform.ValueMessagePlatformID | Entities.enColValueMessagePlatform.ValueMessageID | Entities.enColValueMessagePlatform.PlatformID, true, 0, 0);
						ValueMessageBadges = new CSValueMessageBadge().GetByForeignKey(AuthUserID, 0, 0, 0, FilterEditorGroupID, Entities.enColValueMessageBadge.ValueMessageBadgeID | Entities.enColValueMessageBadge.ValueMessageID | Entities.enColValueMessageBadge.BadgeType | Entities.enColValueMessageBadge.Text | Entities.enColValueMessageBadge.Type | Entities.enColValueMessageBadge.TextColor | Entities.enColValueMessageBadge.BackColor, true, 0, 0);
					}
					else
					{
						// Outside view-all mode, each query is scoped by this criteria ID in its
						// own argument position. Permissions are queried with foreign type NA and
						// the criteria ID in the last key slot.
						ValueMessages = new CSValueMessage().GetByForeignKey(AuthUserID, Obj.EditorCriteriaID, 0, 0, Entities.enColValueMessage.ValueMessageID | Entities.enColValueMessage.ValueMessageLiteralID | Entities.enColValueMessage.DelayAfterTimes | Entities.enColValueMessage.DelayAfterSeconds | Entities.enColValueMessage.SleepTimeAfter | Entities.enColValueMessage.TitleMessageTypeID | Entities.enColValueMessage.BodyMessageTypeID | Entities.enColValueMessage.PersistentPrefix | Entities.enColValueMessage.InputPrefix | Entities.enColValueMessage.ControlType | Entities.enColValueMessage.ClickType | Entities.enColValueMessage.IconImageIndex | Entities.enColValueMessage.IconImageType, true, 0, 0);
						ValueMessageStatements = new CSValueMessageStatement().GetByForeignKey(AuthUserID, 0, 0, Obj.EditorCriteriaID, 0, Entities.enColValueMessageStatement.ValueMessageStatementID | Entities.enColValueMessageStatement.ValueMessageID | Entities.enColValueMessageStatement.RuleExpressionID | Entities.enColValueMessageStatement.MessageLiteralValueType | Entities.enColValueMessageStatement.MessageLiteralText | Entities.enColValueMessageStatement.MessageFunctionID | Entities.enColValueMessageStatement.IsMessageNegation | Entities.enColValueMessageStatement.MessageCaseType | Entities.enColValueMessageStatement.MessageCaseLiteralText | Entities.enColValueMessageStatement.MessageCaseFunctionID | Entities.enColValueMessageStatement.TextForeignType | Entities.enColValueMessageStatement.AddSpaceBefore | Entities.enColValueMessageStatement.AddSpaceAfter | Entities.enColValueMessageStatement.DisplayOrder, true, 0, 0);
						ValueMessagePlatforms = new CSValueMessagePlatform().GetByForeignKey(AuthUserID, 0, 0, Obj.EditorCriteriaID, 0, Entities.enColValueMessagePlatform.ValueMessagePlatformID | Entities.enColValueMessagePlatform.ValueMessageID | Entities.enColValueMessagePlatform.PlatformID, true, 0, 0);
						ValueMessageBadges = new CSValueMessageBadge().GetByForeignKey(AuthUserID, 0, 0, Obj.EditorCriteriaID, 0, Entities.enColValueMessageBadge.ValueMessageBadgeID | Entities.enColValueMessageBadge.ValueMessageID | Entities.enColValueMessageBadge.BadgeType | Entities.enColValueMessageBadge.Text | Entities.enColValueMessageBadge.Type | Entities.enColValueMessageBadge.TextColor | Entities.enColValueMessageBadge.BackColor, true, 0, 0);
						editorGroupForeignPermissions = new CSEditorGroupForeignPermission().GetByForeignKey(AuthUserID, 0, (int) global::Base.Business.Entities.enCEEditorForeignType.NA, 0, Obj.EditorCriteriaID, Entities.enColEditorGroupForeignPermission.EditorForeignTypeID | Entities.enColEditorGroupForeignPermission.EntityID | Entities.enColEditorGroupForeignPermission.EditorGroupID | Entities.enColEditorGroupForeignPermission.CAllow | Entities.enColEditorGroupForeignPermission.CDeny | Entities.enColEditorGroupForeignPermission.RAllow | Entities.enColEditorGroupForeignPermission.RDeny | Entities.enColEditorGroupForeignPermission.UAllow | Entities.enColEditorGroupForeignPermission.UDeny | Entities.enColEditorGroupForeignPermission.DAllow | Entities.enColEditorGroupForeignPermission.DDeny, true, 0, 0);
					}
					if (ValueMessages == null)
					{
						ValueMessages = new CEValueMessages();
					}
					if (ValueMessageStatements == null)
					{
						ValueMessageStatements = new CEValueMessageStatements();
					}
					if (ValueMessagePlatforms == null)
					{
						ValueMessagePlatforms = new CEValueMessagePlatforms();
					}
					if (ValueMessageBadges == null)
					{
						ValueMessageBadges = new CEValueMessageBadges();
					}
					if (editorGroupForeignPermissions == null)
					{
						editorGroupForeignPermissions = new CEEditorGroupForeignPermissions();
					}
					// Each child list is bucketed by its parent key in one pass, so every value
					// message can be given its rows without a query per message.
					var ValueMessageBadgeDictionary = new Dictionary<int, CEValueMessageBadges>();
					var ValueMessageStatementDictionary = new Dictionary<int, CEValueMessageStatements>();
					var ValueMessagePlatformDictionary = new Dictionary<int, CEValueMessagePlatforms>();
					var EditorGroupForeignPermissionDictionary = new Dictionary<string, CEEditorGroupForeignPermissions>();
					// Example: statements with ValueMessageID 7, 7, 9 give {7: [first, second], 9:
					// [third]}. Rows keep the order the query returned them in.
					foreach (var x in ValueMessageStatements)
					{
						CEValueMessageStatements Statements = null;
						if (ValueMessageStatementDictionary.ContainsKey(x.ValueMessageID))
						{
							Statements = ValueMessageStatementDictionary[x.ValueMessageID];
						}
						else
						{
							Statements = new CEValueMessageStatements();
							ValueMessageStatementDictionary.Add(x.ValueMessageID, Statements);
						}
						Statements.Add(x);
					}
					foreach (var x in ValueMessagePlatforms)
					{
						CEValueMessagePlatforms Platforms = null;
						if (ValueMessagePlatformDictionary.ContainsKey(x.ValueMessageID))
						{
							Platforms = ValueMessagePlatformDictionary[x.ValueMessageID];
						}
						else
						{
							Platforms = new CEValueMessagePlatforms();
							ValueMessagePlatformDictionary.Add(x.ValueMessageID, Platforms);
						}
						Platforms.Add(x);
					}
					foreach (var x in ValueMessageBadges)
					{
						CEValueMessageBadges Badges = null;
						if (ValueMessageBadgeDictionary.ContainsKey(x.ValueMessageID))
						{
							Badges = ValueMessageBadgeDictionary[x.ValueMessageID];
						}
						else
						{
							Badges = new CEValueMessageBadges();
							ValueMessageBadgeDictionary.Add(x.ValueMessageID, Badges);
						}
						Badges.Add(x);
					}
					foreach (var x in editorGroupForeignPermissions)
					{
						// The permission key joins foreign type and entity ID, e.g. type 3 and
						// entity 12 give "3_12".
						var Index = string.Format("{0}_{1}", x.EditorForeignTypeID, x.EntityID);
						CEEditorGroupForeignPermissions Permissions = null;
						if (EditorGroupForeignPermissionDictionary.ContainsKey(Index))
						{
							Permissions = EditorGroupForeignPermissionDictionary[Index];
						}
						else
						{
							Permissions = new CEEditorGroupForeignPermissions();
							EditorGroupForeignPermissionDictionary.Add(Index, Permissions);
						}
						Permissions.Add(x);
					}
					Obj.ValueMessageList = ValueMessages;
					foreach (var x in Obj.ValueMessageList)
					{
						var ValueID = x.ValueMessageID;
						// The lookup key uses the fixed type -1001, so only permission rows whose
						// EditorForeignTypeID is -1001 can match a message.
						var ForeignID = string.Format("{0}_{1}", -1001, x.ValueMessageID);
						// A message with no rows in a dictionary keeps whatever collection it
						// already had. It is not set to empty here.
						if (ValueMessageStatementDictionary.ContainsKey(ValueID))
						{
							x.ValueMessageStatements = ValueMessageStatementDictionary[ValueID];
						}
						if (ValueMessagePlatformDictionary.ContainsKey(ValueID))
						{
							x.ValueMessagePlatforms = ValueMessagePlatformDictionary[ValueID];
						}
						if (ValueMessageBadgeDictionary.ContainsKey(ValueID))
						{
							x.ValueMessageBadges = ValueMessageBadgeDictionary[ValueID];
						}
						if (EditorGroupForeignPermissionDictionary.ContainsKey(ForeignID))
						{
							x.EditorGroupForeignPermissions = EditorGroupForeignPermissionDictionary[ForeignID];
						}
					}
				}
			}
			return Obj;			
		}	

			
		
		/// <summary>
		/// All database work shares one transaction. It is committed once after the files are
		/// moved, rolled back on any exception, and closed in finally.
		/// </summary>
		public override CEEditorCriteria Save(int AuthUserID, CEAppSettings appSettings, CEEditorCriteria EditorCriteria, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Force marks a new record (ID 0). For a new record no stored links are read, and
				// group links may be created.
				var Force = EditorCriteria.EditorCriteriaID == 0;
				var DAEditorCriteria = new CDAEditorCriteria();
				var DAEditorCriteriaFile = new CDAEditorCriteriaFile();
				CEEditorCriteriaFiles CurrentEditorCriteriaFiles = null;
				CEFiles RemovingFiles = new CEFiles();
				// Stored file links are read before base.Save, so the later diff compares the
				// stored state against the incoming links.
				if (!Force && deepSave)
				{
					CurrentEditorCriteriaFiles = DAEditorCriteriaFile.GetByForeignKey(AuthUserID, EditorCriteria.EditorCriteriaID, 0, default(Entities.enColEditorCriteriaFile), true, 0, 0);
				}

				// Later steps take the criteria ID from Obj, not from the argument, except where
				// they read stored links.
				var Obj = base.Save(AuthUserID, appSettings, EditorCriteria, saveComment, cnnTx, deepSave);
                if (deepSave)
                {
                    // Permissions are saved with foreign type EditorCriteria under the same
                    // transaction, passing Force through.
                    new CSEditorGroupForeignPermission().DeepSaveAll(AuthUserID, appSettings, Force, global::Base.Business.Entities.enCEEditorForeignType.EditorCriteria, Obj.EditorCriteriaID, Obj.EditorGroupForeignPermissions, "save", cnnTx);
					// Only the JSON entity carries group links, file links, temp uploads and the
					// folder paths used below.
					if (Obj is CEEditorCriteria_JSON O)
                    {
						// Group links are written only when a record is created and the entity
						// asks for it.
						if (Force && O.IsDeepSaveEditorGroupCriteria)
						{
							if (O.EditorGroupCriteriaList == null)
							{
								O.EditorGroupCriteriaList = new CEEditorGroupCriterias();
							}
							var DAEditorGroupCriteria = new Base.Data.DataAccess.CDAEditorGroupCriteria();
							// Caches the last display order per editor group, so the database is
							// read at most once per group in this loop.
							var DisplayOrderRef = new Dictionary<int, int>();
							foreach (var x in O.EditorGroupCriteriaList)
							{
								x.EditorCriteriaID = Obj.EditorCriteriaID;
								int DeisplayOrder = 0;
								// Example: the first link for group 5 reads DisplayOrder 3 and
								// gets 4. The next link for group 5 gets 5 from the cache.
								if (x.EditorGroupID != 0)
								{
									if (DisplayOrderRef.ContainsKey(x.EditorGroupID))
									{
										DeisplayOrder = DisplayOrderRef[x.EditorGroupID];
									}
									else
									{
										// Reads one row (page 1, size 1) of the group's
										// DisplayOrder. With no row the count starts at 0, so the
										// first link gets 1.
										var Group = DAEditorGroupCriteria.GetByForeignKey(AuthUserID, x.EditorGroupID, 0, 0, Entities.enColEditorGroupCriteria.DisplayOrder, false, 1, 1);
										if (Group != null && Group.Any())
										{
											DeisplayOrder = Group.First().DisplayOrder;
										}
										else
										{
											DeisplayOrder = 0;
										}
										DisplayOrderRef.Add(x.EditorGroupID, DeisplayOrder);
									}
									DeisplayOrder = DeisplayOrder + 1;
									DisplayOrderRef[x.EditorGroupID] = DeisplayOrder;
								}
								else
								{
									// Links with no editor group always get display order 1.
									DeisplayOrder = 1;
								}
								x.DisplayOrder = DeisplayOrder;
								DAEditorGroupCriteria.Save(AuthUserID, x, cnnTx);
							}
						}
                        // A null list becomes an empty array, so the diff treats every stored link
                        // as removed and the save loop does nothing.
                        if (O.EditorCriteriaFiles == null)
                        {
                            O.EditorCriteriaFiles = new CEEditorCriteriaFile_JSON[0];
                        }
						if (CurrentEditorCriteriaFiles == null)
						{
							CurrentEditorCriteriaFiles = new CEEditorCriteriaFiles();
						}
						// This is a deferred LINQ query, evaluated at each enumeration. It is
						// enumerated before the loop below reassigns FileIDs from temp uploads, so
						// that order must stay.
						var RemovingEditorCriteriaFiles = CurrentEditorCriteriaFiles.Where(x => !O.EditorCriteriaFiles.Any(o => o.FileID == x.FileID));
                        var FileService = new CSFile();
						CEFiles LoadedList = new CEFiles();
						// File entities are fetched only for an existing record with links to
						// remove. For a new record the snapshot is empty, so nothing is removed.
						if (!Force)
						{
							if (RemovingEditorCriteriaFiles != null && RemovingEditorCriteriaFiles.Any())
							{
								LoadedList = FileService.GetByForeignKey(AuthUserID, -1, Obj.EditorCriteriaID, 1, null, -1);
							}
						}
						// Deletes each dropped link and collects the matching file entity. The
						// file rows are deleted below, and the disk files only after commit.
						foreach (var x in RemovingEditorCriteriaFiles)
						{
							DAEditorCriteriaFile.Delete(AuthUserID, x, cnnTx);
							foreach (var f in LoadedList)
							{
								if (f.FileID == x.FileID)
								{
									RemovingFiles.Add(f);
									break;
								}
							}
						}
						var DAFile = new CDAFile();
						foreach (var x in RemovingFiles)
						{
							DAFile.Delete(AuthUserID, x, cnnTx);
						}
						// Every incoming link is saved, not only new ones. A link with a temp
						// upload first has its file saved as a File row, so it can take that
						// FileID.
						foreach (var x in O.EditorCriteriaFiles)
                        {
                            if (x.TempFileItem != null)
                            {
								var File = x.TempFileItem;
								// The file is tagged, populated with the upload and destination
								// folders and the MD5 option, and saved with deepSave false under
								// this transaction.
								File.TagFileName();
								File.Populate(O.BaseUploadFolderPath, O.BaseDestinationFolderPath, O.CalculateMD5);
								FileService.Save(AuthUserID, appSettings, File, "save", cnnTx, false);
								x.FileID = File.FileID;
                            }
							x.EditorCriteriaID = Obj.EditorCriteriaID;
							DAEditorCriteriaFile.Save(AuthUserID, x, cnnTx);
                        }
						// Platform and value-message links are reconciled the same way: stored
						// rows missing from the incoming list are deleted, then all incoming rows
						// are saved.
						if (O.IsValueMessageForeignType())
						{
							var DAEditorCriteriaPlatform = new CDAEditorCriteriaPlatform();
							CEEditorCriteriaPlatforms CurrentPlatforms = null;
							if (!Force)
							{
								CurrentPlatforms = DAEditorCriteriaPlatform.GetByForeignKey(AuthUserID, EditorCriteria.EditorCriteriaID, 0, default(Entities.enColEditorCriteriaPlatform), true, 0, 0);
							}
							if (CurrentPlatforms == null)
							{
								CurrentPlatforms = new CEEditorCriteriaPlatforms();
							}
							if(O.EditorCriteriaPlatforms==null)
							{
								O.EditorCriteriaPlatforms = new CEEditorCriteriaPlatforms();
							}
							// Stored platform links whose PlatformID is absent from the incoming
							// list are removed.
							var RemovingEditorCriteriaPlatforms = CurrentPlatforms.Where(x => !O.EditorCriteriaPlatforms.Any(o => o.PlatformID == x.PlatformID));
							foreach (var x in RemovingEditorCriteriaPlatforms)
							{
								DAEditorCriteriaPlatform.Delete(AuthUserID, x, cnnTx);
							}
							foreach (var x in O.EditorCriteriaPlatforms)
							{
								x.EditorCriteriaID = O.EditorCriteriaID;
								DAEditorCriteriaPlatform.Save(AuthUserID, x, cnnTx);
							}
							var DAEditorCriteriaValueMessage = new CDAEditorCriteriaValueMessage();
							CEEditorCriteriaValueMessages CurrentEditorCriteriaValueMessages = null;
							if (!Force)
							{
								CurrentEditorCriteriaValueMessages = DAEditorCriteriaValueMessage.GetByForeignKey(AuthUserID, EditorCriteria.EditorCriteriaID, 0, default(Entities.enColEditorCriteriaValueMessage), true, 0, 0);
							}
							if (CurrentEditorCriteriaValueMessages == null)
							{
								CurrentEditorCriteriaValueMessages = new CEEditorCriteriaValueMessages();
							}
							if(O.EditorCriteriaValueMessages==null)
							{
								O.EditorCriteriaValueMessages = new CEEditorCriteriaValueMessages();
							}
							// Stored value-message links whose ValueMessageID is absent from the
							// incoming list are removed.
							var RemovingEditorCriteriaValueMessages = CurrentEditorCriteriaValueMessages.Where(x => !O.EditorCriteriaValueMessages.Any(o => o.ValueMessageID == x.ValueMessageID));
							foreach (var x in RemovingEditorCriteriaValueMessages)
							{
								DAEditorCriteriaValueMessage.Delete(AuthUserID, x, cnnTx);
							}
							foreach (var x in O.EditorCriteriaValueMessages)
							{
								x.EditorCriteriaID = O.EditorCriteriaID;
								DAEditorCriteriaValueMessage.Save(AuthUserID, x, cnnTx);
							}
						}
					}
                }
                // Uploaded files are moved after all database writes but before commit, so a
                // failed move rolls back those writes.
                if (deepSave)
				{
					if (Obj is CEEditorCriteria_JSON JObj)
					{
						if (JObj.EditorCriteriaFiles != null && JObj != null)
						{
							IFileEntity JFile = JObj;
							CEFile.InitDirectories(JFile);
							foreach (var x in JObj.EditorCriteriaFiles)
							{
								if (x.TempFileItem != null)
								{
									x.TempFileItem.RelocateFile(JFile);
								}
							}
						}
					}
				}
				cnnTx.Commit();
				// Disk files are deleted only after a successful commit, so a rollback never
				// leaves file rows whose files are gone.
				if (deepSave)
				{
					if (Obj is CEEditorCriteria_JSON JObj && RemovingFiles != null)
					{
						foreach (var x in RemovingFiles)
						{
							x.DeleteFile(JObj.BaseDestinationFolderPath);
						}
					}
				}
				return Obj;
			}
			catch (Exception ex)
			{
				// Undoes every write of this save before the exception is rethrown.
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}
	}
}
