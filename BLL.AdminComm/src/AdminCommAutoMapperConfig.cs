/*
 * Registers AutoMapper maps between the AdminComm view models and the DAL.AdminComm entity
 * classes, so business code can turn an entity into a model and an edited model back into an
 * entity. All of it happens in one static method that adds maps to the configuration expression it
 * is handed and keeps no state. The maps take effect only once the caller builds a configuration
 * from that expression. Every type pair gets a map each way except TrackDetail and
 * TransactionStatus, which only go model to entity. Entity-side members that name related records
 * are ignored on the way in, display-only model members are ignored on the way out, and child
 * collections whose names differ between the two sides are linked with MapFrom.
 */
using System.Linq.Expressions;
using AutoMapper;
using Models.AdminComm;
using Models.Common;
using DALTATOArchitectureBase;

namespace BLL.AdminComm
{
   /// <summary>
   /// Static holder whose only member is Configure; it has no fields, so the same maps are produced
   /// whichever expression it is given.
   /// </summary>
   public static class AdminCommAutoMapperConfig
	{
		/// <summary>
		/// Each CreateMap is one-directional, so a pair needs two calls to map both ways. Members
		/// not named in a ForMember are matched by AutoMapper's name conventions, including
		/// flattening. The order of calls here does not matter, because AutoMapper resolves the
		/// maps used by the nested collections in the MapFrom calls when the configuration is
		/// built, not when CreateMap runs.
		/// </summary>
		public static void Configure(IMapperConfigurationExpression cfg)
		{
			//Admin Comm Section
			cfg.CreateMap<SecurityGroupTemplateModel, DAL.AdminComm.AC_SecurityGroupTemplate>();
			// This reverse map has no Ignore, so every writable member of
			// SecurityGroupTemplateModel has to find a same-named source on the entity, or
			// AutoMapper's configuration validation would report it as unmapped.
			cfg.CreateMap<DAL.AdminComm.AC_SecurityGroupTemplate, SecurityGroupTemplateModel>();
			// Ignore keeps AutoMapper from setting AC_Transaction and SecurityUser. On a new
			// entity they stay at their default (null). When mapping onto an existing entity their
			// current values are left as they were. The note's other members still copy by
			// matching names.
			cfg.CreateMap<TransactionNotesModel, DAL.AdminComm.AC_TransactionNotes>().ForMember(p => p.AC_Transaction, opions => opions.Ignore()).ForMember(p => p.SecurityUser, opions => opions.Ignore());

			// SourcePage exists only on the model, so it is ignored and comes back at its default
			// after mapping; any caller that needs it sets it afterwards.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionNotes, TransactionNotesModel>().ForMember(p => p.SourcePage, opions => opions.Ignore());

			// The three ignored members on AC_ActionType are left untouched, so mapping a model
			// never replaces the action type's authority, authority-image or reply entries.
			cfg.CreateMap<ActionTypeModel, DAL.AdminComm.AC_ActionType>().ForMember(p => p.AC_TransactionAuthority, opions => opions.Ignore()).ForMember(p => p.AC_TransactionAuthorityImage, opions => opions.Ignore()).ForMember(p => p.AC_TransactionReply, opions => opions.Ignore());
			// Plain reverse map: every ActionTypeModel member is filled by name from the entity.
			cfg.CreateMap<DAL.AdminComm.AC_ActionType, ActionTypeModel>();
			// The track's employee-track, transaction-type and employee-transaction members are
			// ignored, so only members that match by name reach the entity.
			cfg.CreateMap<TrackModel, DAL.AdminComm.AC_Track>().ForMember(p => p.AC_EmployeeTrack, opions => opions.Ignore()).ForMember(p => p.AC_TransactionType, opions => opions.Ignore()).ForMember(p => p.AC_EmpTransaction, opions => opions.Ignore());
			// AC_TrackDetail on TrackModel is ignored, so a mapped track carries no details even
			// when the entity has them. IsUsedInEmployeeTrack and TransactionTypeName likewise
			// stay at their defaults until the calling code sets them.
			cfg.CreateMap<DAL.AdminComm.AC_Track, TrackModel>().ForMember(p => p.IsUsedInEmployeeTrack, opions => opions.Ignore()).ForMember(p => p.AC_TrackDetail, opions => opions.Ignore()).ForMember(p => p.TransactionTypeName, opions => opions.Ignore());

			// Only the model-to-entity direction is registered for track details in this method.
			// AC_Track and UserType are ignored, so the detail reaches the entity without its
			// track or user-type object.
			cfg.CreateMap<TrackDetailModel, DAL.AdminComm.AC_TrackDetail>().ForMember(p => p.AC_Track, opions => opions.Ignore()).ForMember(p => p.UserType, opions => opions.Ignore());

			// UserType and SecurityUser are not set from the model; the level entity receives only
			// the members that match by name.
			cfg.CreateMap<SecurityUserLevelModel, DAL.AdminComm.AC_SecurityUserLevel>().ForMember(p => p.UserType, opions => opions.Ignore()).ForMember(p => p.SecurityUser, opions => opions.Ignore());
			// UserTypeName and IsSelected exist only on the model. IsSelected is ignored in every
			// entity-to-model map in this method where it appears, so after mapping it always
			// holds its default until the caller marks rows.
			cfg.CreateMap<DAL.AdminComm.AC_SecurityUserLevel, SecurityUserLevelModel>().ForMember(p => p.UserTypeName, opions => opions.Ignore()).ForMember(p => p.IsSelected, opions => opions.Ignore());

			// Same pattern as the user-level map: the transaction-type and user objects on the
			// link entity are ignored.
			cfg.CreateMap<SecurityUserTransTypeModel, DAL.AdminComm.AC_SecurityUserTransType>().ForMember(p => p.AC_TransactionType, opions => opions.Ignore()).ForMember(p => p.SecurityUser, opions => opions.Ignore());
			// TransactionTypeName and IsSelected are model-only and stay at their defaults after
			// mapping.
			cfg.CreateMap<DAL.AdminComm.AC_SecurityUserTransType, SecurityUserTransTypeModel>().ForMember(p => p.TransactionTypeName, opions => opions.Ignore()).ForMember(p => p.IsSelected, opions => opions.Ignore());

			// AC_Authority and SecurityUser are ignored on the export-authority link entity.
			cfg.CreateMap<SecurityUserExportAuthorityModel, DAL.AdminComm.AC_SecurityUserExportAuthority>().ForMember(p => p.AC_Authority, opions => opions.Ignore()).ForMember(p => p.SecurityUser, opions => opions.Ignore());
			// AuthorityName, AuthoritySerial and IsSelected are not filled by the map; they stay
			// at their defaults.
			cfg.CreateMap<DAL.AdminComm.AC_SecurityUserExportAuthority, SecurityUserExportAuthorityModel>().ForMember(p => p.AuthorityName, opions => opions.Ignore()).ForMember(p => p.IsSelected, opions => opions.Ignore()).ForMember(p => p.AuthoritySerial, opions => opions.Ignore());

			// No Ignore is needed here, so every TransactionTypeModel member has a same-named
			// source on the entity.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionType, TransactionTypeModel>();
			// Five related collections on AC_TransactionType are ignored, so mapping a model onto
			// an existing transaction type leaves those collections as they were.
			cfg.CreateMap<TransactionTypeModel, DAL.AdminComm.AC_TransactionType>().ForMember(p => p.AC_SecurityUserTransType, opions => opions.Ignore()).ForMember(p => p.AC_SecurityGroupTransType, opions => opions.Ignore()).ForMember(p => p.AC_EmployeeTrack, opions => opions.Ignore()).ForMember(p => p.AC_Track, opions => opions.Ignore()).ForMember(p => p.AC_EmpTransaction, opions => opions.Ignore());

			// Straight entity-to-model copy, matched by member names.
			cfg.CreateMap<DAL.AdminComm.AC_PriorityDegree, PriorityDegreeModel>();
			// AC_Transaction and AC_EmpTransaction on the priority degree are ignored, so only its
			// own members are written.
			cfg.CreateMap<PriorityDegreeModel, DAL.AdminComm.AC_PriorityDegree>().ForMember(p => p.AC_Transaction, opions => opions.Ignore()).ForMember(p => p.AC_EmpTransaction, opions => opions.Ignore());

			// Only model to entity is registered for transaction status in this method, and its
			// AC_Transaction member is ignored.
			cfg.CreateMap<TransactionStatusModel, DAL.AdminComm.AC_TransactionStatus>().ForMember(p => p.AC_Transaction, opions => opions.Ignore());

			// Straight copy matched by names.
			cfg.CreateMap<DAL.AdminComm.AC_DecisionType, DecisionTypeModel>();
			// AC_Decision on the decision type is ignored, so no decisions are attached through
			// this map.
			cfg.CreateMap<DecisionTypeModel, DAL.AdminComm.AC_DecisionType>().ForMember(p => p.AC_Decision, opions => opions.Ignore());

			// IsDelegate is model-only and stays at its default after mapping.
			cfg.CreateMap<DAL.AdminComm.AC_Authority, AuthorityModel>().ForMember(p => p.IsDelegate, opions => opions.Ignore());
			// Sixteen members of AC_Authority are ignored here, including both
			// AC_AuthorityDelegation and AC_AuthorityDelegation1; each is left untouched by the
			// map. Any new member of this kind added to the entity must also be added to this
			// chain, or configuration validation will report it as unmapped.
			cfg.CreateMap<AuthorityModel, DAL.AdminComm.AC_Authority>().ForMember(p => p.AC_TransactionRelease, opions => opions.Ignore()).ForMember(p => p.AC_Decision, opions => opions.Ignore()).ForMember(p => p.AC_TransactionAuthorities, opions => opions.Ignore()).ForMember(p => p.AC_LocationAuthority, opions => opions.Ignore()).ForMember(p => p.AC_TransactionReplies, opions => opions.Ignore()).ForMember(p => p.SecurityUserAuthorities, opions => opions.Ignore()).ForMember(p => p.AC_TransactionHistoryExport, opions => opions.Ignore()).ForMember(p => p.AC_TransactionHistoryRelease, opions => opions.Ignore()).ForMember(p => p.AC_SecurityUserExportAuthority, opions => opions.Ignore()).ForMember(p => p.AC_SecurityGroupExportAuthority, opions => opions.Ignore()).ForMember(p => p.AC_TransactionRepliesExport, opions => opions.Ignore()).ForMember(p => p.AC_TransactionRepliesRecommended, opions => opions.Ignore()).ForMember(p => p.AC_AuthorityDelegation, opions => opions.Ignore()).ForMember(p => p.AC_AuthorityDelegation1, opions => opions.Ignore()).ForMember(p => p.AC_DecisionAuthority, opions => opions.Ignore()).ForMember(p => p.AC_TransactionAuthorityImage, opions => opions.Ignore());

			// Three child collections are carried over. AC_DecisionAuthority becomes
			// DecisionAuthorities, AC_DecisionFile becomes DecisionFiles, and DecisionLocations
			// keeps its name, each through the map registered for its element type. For example,
			// an entity with 3 decision-authority rows and 1 file yields a model with 3 authority
			// items and 1 file item, each with its own ignored members at their defaults. The name
			// fields and NotificationUrl are left for the caller.
			cfg.CreateMap<DAL.AdminComm.AC_Decision, DecisionModel>().ForMember(p => p.AuthorityName, opions => opions.Ignore()).ForMember(p => p.ModifiedByName, opions => opions.Ignore()).ForMember(p => p.CreatedByName, opions => opions.Ignore()).ForMember(p => p.DecisionTypeName, opions => opions.Ignore()).ForMember(p => p.DecisionLocations, opions => opions.MapFrom(x => x.DecisionLocations)).ForMember(p => p.DecisionAuthorities, opions => opions.MapFrom(x => x.AC_DecisionAuthority)).ForMember(p => p.DecisionFiles, opions => opions.MapFrom(x => x.AC_DecisionFile)).ForMember(p => p.NotificationUrl, opions => opions.Ignore());
			// The singular DecisionLocation is ignored while the DecisionLocations collection is
			// mapped, so only the collection carries location data into the entity.
			// DecisionAuthorities and DecisionFiles are routed back to AC_DecisionAuthority and
			// AC_DecisionFile. The authority, type and user objects are not set.
			cfg.CreateMap<DecisionModel, DAL.AdminComm.AC_Decision>().ForMember(p => p.AC_Authority, opions => opions.Ignore()).ForMember(p => p.AC_DecisionType, opions => opions.Ignore()).ForMember(p => p.CreatedUser, opions => opions.Ignore()).ForMember(p => p.ModifiedUser, opions => opions.Ignore()).ForMember(p => p.DecisionLocation, opions => opions.Ignore()).ForMember(p => p.DecisionLocations, opions => opions.MapFrom(x => x.DecisionLocations)).ForMember(p => p.AC_DecisionAuthority, opions => opions.MapFrom(x => x.DecisionAuthorities)).ForMember(p => p.AC_DecisionFile, opions => opions.MapFrom(x => x.DecisionFiles));

			// IsSelected, AuthoritySerial and AuthorityName are model-only and stay at their
			// defaults.
			cfg.CreateMap<DAL.AdminComm.AC_DecisionAuthority, DecisionAuthorityModel>().ForMember(p => p.IsSelected, opions => opions.Ignore()).ForMember(p => p.AuthoritySerial, opions => opions.Ignore()).ForMember(p => p.AuthorityName, opions => opions.Ignore());
			// The back-references AC_Decision, AC_Authority and RecievedUser are ignored, so a
			// decision-authority row written as part of a decision's collection does not bring its
			// own related objects.
			cfg.CreateMap<DecisionAuthorityModel, DAL.AdminComm.AC_DecisionAuthority>().ForMember(p => p.AC_Decision, opions => opions.Ignore()).ForMember(p => p.AC_Authority, opions => opions.Ignore()).ForMember(p => p.RecievedUser, opions => opions.Ignore());

			// Content is ignored in all four file maps in this method (decision, transaction,
			// reply and employee-transaction files), so a model mapped from an entity always has
			// Content at its default.
			cfg.CreateMap<DAL.AdminComm.AC_DecisionFile, DecisionFileModel>().ForMember(p => p.Content, opions => opions.Ignore());
			// Only the AC_Decision back-reference is ignored; every other file member copies by
			// name.
			cfg.CreateMap<DecisionFileModel, DAL.AdminComm.AC_DecisionFile>().ForMember(p => p.AC_Decision, opions => opions.Ignore());
			// Seven members come from MapFrom: the authority, image-authority, file, history and
			// reply collections, plus AuthorityRelease and PriorityDegree. For example, an entity
			// with 2 AC_TransactionFiles rows and 4 AC_TransactionHistories rows gives a model
			// whose TransactionFiles has 2 items and TransactionHistories has 4. The remaining
			// ignored members are model-only names, counts, flags and codes. They stay at their
			// defaults until the calling code sets them.
			cfg.CreateMap<DAL.AdminComm.AC_Transaction, TransactionModel>().ForMember(p => p.TransactionAuthorities, opions => opions.MapFrom(x => x.AC_TransactionAuthorities)).ForMember(p => p.TransactionImageAuthorities, opions => opions.MapFrom(x => x.AC_TransactionAuthorityImage)).ForMember(p => p.TransactionFiles, opions => opions.MapFrom(x => x.AC_TransactionFiles)).ForMember(p => p.TransactionHistories, opions => opions.MapFrom(x => x.AC_TransactionHistories)).ForMember(p => p.TransactionReplies, opions => opions.MapFrom(x => x.AC_TransactionReplies)).ForMember(p => p.AuthorityRelease, opions => opions.MapFrom(x => x.AC_AuthorityRelease)).ForMember(p => p.AuthorityName, opions => opions.Ignore()).ForMember(p => p.CreatedByName, opions => opions.Ignore()).ForMember(p => p.ModifiedByName, opions => opions.Ignore()).ForMember(p => p.TransactionDateStr, opions => opions.Ignore()).ForMember(p => p.TransactionsCount, opions => opions.Ignore()).ForMember(p => p.PriorityDegreeName, opions => opions.Ignore()).ForMember(p => p.TransactionCategoryName, opions => opions.Ignore()).ForMember(p => p.TransactionStatusName, opions => opions.Ignore()).ForMember(p => p.InOutType, opions => opions.Ignore()).ForMember(p => p.Comment, opions => opions.Ignore()).ForMember(p => p.IsUpdateRequest, opions => opions.Ignore()).ForMember(p => p.TransactionLocations, opions => opions.Ignore()).ForMember(p => p.IsTransactionHasMultiLocation, opions => opions.Ignore()).ForMember(p => p.HaveReplies, opions => opions.Ignore()).ForMember(p => p.CanDelete, opions => opions.Ignore()).ForMember(p => p.LstEmpTransHistoryCode, opions => opions.Ignore()).ForMember(p => p.IsReceived, opions => opions.Ignore()).ForMember(p => p.PriorityDegree, opions => opions.MapFrom(x => x.AC_PriorityDegree)).ForMember(p => p.StatusColor, opions => opions.Ignore()).ForMember(p => p.PendingAuthorityName, opions => opions.Ignore()).ForMember(p => p.ReferralDate, opions => opions.Ignore()).ForMember(p => p.LocationName, opions => opions.Ignore()).ForMember(p => p.AuthorityExportCode, opions => opions.Ignore()).ForMember(p => p.ImageTransaction, opions => opions.Ignore()).ForMember(p => p.IsHaveOpenEnquiry, opions => opions.Ignore()).ForMember(p => p.SrchTransactionCode, opions => opions.Ignore()).ForMember(p => p.LocationInTransaction, opions => opions.Ignore()).ForMember(p => p.UserAuthorityInTransaction, opions => opions.Ignore()).ForMember(p => p.CanRevokeTransaction, opions => opions.Ignore()).ForMember(p => p.IsMainLocation, opions => opions.Ignore()).ForMember(p => p.CurrentUserLocationCode, opions => opions.Ignore()).ForMember(p => p.MainLocationCode, opions => opions.Ignore()).ForMember(p => p.NotificationUrl, opions => opions.Ignore()).ForMember(p => p.UserAuthorityCode, opions => opions.Ignore()).ForMember(p => p.ACAuthorityCode, opions => opions.Ignore());
			// Collections are routed back by MapFrom, for example TransactionAuthorities into
			// AC_TransactionAuthorities and TransactionReplies into AC_TransactionReplies. Those
			// elements go through their own model-to-entity maps below, which ignore the element's
			// AC_Transaction back-reference. Lookup objects (priority, status, category,
			// template), Location and both SecurityUser members are ignored; the rest copy by
			// matching names.
			cfg.CreateMap<TransactionModel, DAL.AdminComm.AC_Transaction>().ForMember(p => p.AC_PriorityDegree, opions => opions.Ignore()).ForMember(p => p.AC_TransactionStatus, opions => opions.Ignore()).ForMember(p => p.AC_TransactionHistories, opions => opions.Ignore()).ForMember(p => p.Location, opions => opions.Ignore()).ForMember(p => p.AC_TransactionLocations, opions => opions.Ignore()).ForMember(p => p.AC_EmpTransaction, opions => opions.Ignore()).ForMember(p => p.AC_AuthorityRelease, opions => opions.Ignore()).ForMember(p => p.SecurityUserCreate, opions => opions.Ignore()).ForMember(p => p.SecurityUserModify, opions => opions.Ignore()).ForMember(p => p.AC_TransactionNotes, opions => opions.Ignore()).ForMember(p => p.AC_TransactionAuthorities, opions => opions.MapFrom(x => x.TransactionAuthorities)).ForMember(p => p.AC_TransactionAuthorityImage, opions => opions.MapFrom(x => x.TransactionImageAuthorities)).ForMember(p => p.AC_TransactionFiles, opions => opions.MapFrom(x => x.TransactionFiles)).ForMember(p => p.AC_TransactionHistories, opions => opions.MapFrom(x => x.TransactionHistories)).ForMember(p => p.AC_TransactionReplies, opions => opions.MapFrom(x => x.TransactionReplies)).ForMember(p => p.AC_AuthorityRelease, opions => opions.MapFrom(x => x.AuthorityRelease)).ForMember(p => p.AC_TransactionRelated, opions => opions.Ignore()).ForMember(p => p.AC_TransactionRelated1, opions => opions.Ignore()).ForMember(p => p.AC_TransactionEnquiry, opions => opions.Ignore()).ForMember(p => p.AC_TransactionCategory, opions => opions.Ignore()).ForMember(p => p.AC_TransactionTemplate, opions => opions.Ignore());
			// AuthoritySerial, AuthorityName, ActionTypeName, IsDisabled and IsSelected exist only
			// on the model and stay at their defaults.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionAuthority, TransactionAuthorityModel>().ForMember(p => p.AuthoritySerial, opions => opions.Ignore()).ForMember(p => p.AuthorityName, opions => opions.Ignore()).ForMember(p => p.ActionTypeName, opions => opions.Ignore()).ForMember(p => p.IsDisabled, opions => opions.Ignore()).ForMember(p => p.IsSelected, opions => opions.Ignore());
			// The four related objects on the transaction-authority row are ignored, so rows built
			// from TransactionModel.TransactionAuthorities carry only their own members.
			cfg.CreateMap<TransactionAuthorityModel, DAL.AdminComm.AC_TransactionAuthority>().ForMember(p => p.AC_Transaction, opions => opions.Ignore()).ForMember(p => p.AC_Authority, opions => opions.Ignore()).ForMember(p => p.AC_ActionType, opions => opions.Ignore()).ForMember(p => p.SecurityUser, opions => opions.Ignore());

			// Sender and receiver details, locationCode and the selection and name fields are
			// model-only, so they stay at their defaults after mapping.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionAuthorityImage, TransactionAuthorityImageModel>().ForMember(p => p.IsSelected, opions => opions.Ignore()).ForMember(p => p.AuthorityName, opions => opions.Ignore()).ForMember(p => p.AuthoritySerial, opions => opions.Ignore()).ForMember(p => p.locationCode, opions => opions.Ignore()).ForMember(p => p.SenderSecurityUser, opions => opions.Ignore()).ForMember(p => p.RecieverAuthority, opions => opions.Ignore());
			// Same four related objects are ignored as in the transaction-authority map above.
			cfg.CreateMap<TransactionAuthorityImageModel, DAL.AdminComm.AC_TransactionAuthorityImage>().ForMember(p => p.AC_Transaction, opions => opions.Ignore()).ForMember(p => p.AC_Authority, opions => opions.Ignore()).ForMember(p => p.AC_ActionType, opions => opions.Ignore()).ForMember(p => p.SecurityUser, opions => opions.Ignore());

			// FromEmpTrans and Content are ignored, so neither is filled from the entity.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionFile, TransactionFileModel>().ForMember(p => p.FromEmpTrans, opions => opions.Ignore()).ForMember(p => p.Content, opions => opions.Ignore());
			// Only the AC_Transaction back-reference is ignored; the file's other members copy by
			// name.
			cfg.CreateMap<TransactionFileModel, DAL.AdminComm.AC_TransactionFile>().ForMember(p => p.AC_Transaction, opions => opions.Ignore());

			// The status, user and authority name fields are model-only and stay at their defaults
			// after mapping.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionHistory, TransactionHistoryModel>().ForMember(p => p.TransactionStatusName, opions => opions.Ignore()).ForMember(p => p.ChangedByName, opions => opions.Ignore()).ForMember(p => p.AuthorityReleaseName, opions => opions.Ignore()).ForMember(p => p.RecievedByName, opions => opions.Ignore()).ForMember(p => p.AuthorityExportName, opions => opions.Ignore());
			// Every related object on the history entity, including its reply and both authority
			// links, is ignored, so only the history row's own members are written.
			cfg.CreateMap<TransactionHistoryModel, DAL.AdminComm.AC_TransactionHistory>().ForMember(p => p.AC_Transaction, opions => opions.Ignore()).ForMember(p => p.AC_TransactionStatus, opions => opions.Ignore()).ForMember(p => p.SecurityUser, opions => opions.Ignore()).ForMember(p => p.ReceiverUser, opions => opions.Ignore()).ForMember(p => p.AC_AuthorityExport, opions => opions.Ignore()).ForMember(p => p.AC_AuthorityRelease, opions => opions.Ignore()).ForMember(p => p.AC_TransactionReply, opions => opions.Ignore());

			// Two collections are carried. AC_TransactionReplyFiles becomes TransactionReplyFiles,
			// and AC_TransactionHistories becomes TransactionReplyHistories through the history
			// map above. The other listed members are model-only and stay at their defaults.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionReply, TransactionReplyModel>().ForMember(p => p.AuthorityName, opions => opions.Ignore()).ForMember(p => p.CreatedByName, opions => opions.Ignore()).ForMember(p => p.ReplyStatusName, opions => opions.Ignore()).ForMember(p => p.TransactionEncode, opions => opions.Ignore()).ForMember(p => p.Comment, opions => opions.Ignore()).ForMember(p => p.IsUpdateRequest, opions => opions.Ignore()).ForMember(p => p.ModifiedByName, opions => opions.Ignore()).ForMember(p => p.ExportAuthorityName, opions => opions.Ignore()).ForMember(p => p.IsTransactionHasMultiLocation, opions => opions.Ignore()).ForMember(p => p.TransactionReplyFiles, opions => opions.MapFrom(x => x.AC_TransactionReplyFiles)).ForMember(p => p.ActionName, opions => opions.Ignore()).ForMember(p => p.TransactionReplyHistories, opions => opions.MapFrom(x => x.AC_TransactionHistories)).ForMember(p => p.ISHaveTransactionReplyFiles, opions => opions.Ignore()).ForMember(p => p.IsMainLocation, opions => opions.Ignore()).ForMember(p => p.MainLocationCode, opions => opions.Ignore()).ForMember(p => p.LocationCode, opions => opions.Ignore()).ForMember(p => p.AuthorityExportCode, opions => opions.Ignore()).ForMember(p => p.UserAuthorityCode, opions => opions.Ignore()).ForMember(p => p.IsCeoAuthority, opions => opions.Ignore()).ForMember(p => p.NotificationUrl, opions => opions.Ignore()).ForMember(p => p.ACAuthorityCode, opions => opions.Ignore());
			// Files and histories are mapped back into AC_TransactionReplyFiles and
			// AC_TransactionHistories. The reply's authority, export and recommended authorities,
			// status, action type, template and user objects are ignored.
			cfg.CreateMap<TransactionReplyModel, DAL.AdminComm.AC_TransactionReply>().ForMember(p => p.AC_TransactionReplyFiles, opions => opions.MapFrom(x => x.TransactionReplyFiles)).ForMember(p => p.AC_Authority, opions => opions.Ignore()).ForMember(p => p.AC_Transaction, opions => opions.Ignore()).ForMember(p => p.AC_TransactionStatus, opions => opions.Ignore()).ForMember(p => p.ModifiedUser, opions => opions.Ignore()).ForMember(p => p.CreatedUser, opions => opions.Ignore()).ForMember(p => p.AC_AuthorityExport, opions => opions.Ignore()).ForMember(p => p.AC_AuthorityRecommended, opions => opions.Ignore()).ForMember(p => p.AC_ActionType, opions => opions.Ignore()).ForMember(p => p.AC_TransactionTemplate, opions => opions.Ignore()).ForMember(p => p.AC_TransactionHistories, opions => opions.MapFrom(x => x.TransactionReplyHistories));

			// Content is ignored here as in the other file maps.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionReplyFile, TransactionReplyFileModel>().ForMember(p => p.Content, opions => opions.Ignore());
			// Only the AC_TransactionReply back-reference is ignored.
			cfg.CreateMap<TransactionReplyFileModel, DAL.AdminComm.AC_TransactionReplyFile>().ForMember(p => p.AC_TransactionReply, opions => opions.Ignore());

			// Track and TransactionType on the model are filled from the entity's AC_Track and
			// AC_TransactionType, so the model carries those related objects nested. The name and
			// section fields are left at their defaults.
			cfg.CreateMap<DAL.AdminComm.AC_EmployeeTrack, EmployeeTrackModel>().ForMember(p => p.EmployeeName, opions => opions.Ignore()).ForMember(p => p.TrackName, opions => opions.Ignore()).ForMember(p => p.SectionCode, opions => opions.Ignore()).ForMember(p => p.SectionName, opions => opions.Ignore()).ForMember(p => p.TransactionTypeName, opions => opions.Ignore()).ForMember(p => p.TransactionType, opions => opions.MapFrom(x => x.AC_TransactionType)).ForMember(p => p.Track, opions => opions.MapFrom(x => x.AC_Track));
			// Only Employee is ignored, so every other writable member of AC_EmployeeTrack must
			// find a source on the model by name.
			cfg.CreateMap<EmployeeTrackModel, DAL.AdminComm.AC_EmployeeTrack>().ForMember(p => p.Employee, opions => opions.Ignore());

			// AC_EmpTransactionFile and AC_EmpTransactionHistory feed TransactionFiles and
			// TransactionHistories. PriorityDegree is ignored here, unlike the transaction map, so
			// it stays at its default along with the names, colours and flags.
			cfg.CreateMap<DAL.AdminComm.AC_EmpTransaction, EmpTransactionModel>().ForMember(p => p.TransactionFiles, opions => opions.MapFrom(x => x.AC_EmpTransactionFile)).ForMember(p => p.TransactionHistories, opions => opions.MapFrom(x => x.AC_EmpTransactionHistory)).ForMember(p => p.PriorityDegreeName, opions => opions.Ignore()).ForMember(p => p.EmpTransactionStatusName, opions => opions.Ignore()).ForMember(p => p.Comment, opions => opions.Ignore()).ForMember(p => p.CreatedByName, opions => opions.Ignore()).ForMember(p => p.ModifiedByName, opions => opions.Ignore()).ForMember(p => p.StatusColor, opions => opions.Ignore()).ForMember(p => p.EmployeeName, opions => opions.Ignore()).ForMember(p => p.TransactionTypeName, opions => opions.Ignore()).ForMember(p => p.TrackName, opions => opions.Ignore()).ForMember(p => p.IsReceived, opions => opions.Ignore()).ForMember(p => p.PriorityDegreeColor, opions => opions.Ignore()).ForMember(p => p.PriorityDegree, opions => opions.Ignore()).ForMember(p => p.IsLastStepInTrack, opions => opions.Ignore()).ForMember(p => p.NotificationUrl, opions => opions.Ignore()).ForMember(p => p.CanReferral, opions => opions.Ignore());
			// The file and history collections are mapped from the model's TransactionFiles and
			// TransactionHistories. Lookup objects, track, transaction type, employee, location,
			// user type and both SecurityUser members are ignored.
			cfg.CreateMap<EmpTransactionModel, DAL.AdminComm.AC_EmpTransaction>().ForMember(p => p.AC_PriorityDegree, opions => opions.Ignore()).ForMember(p => p.AC_EmpTransactionStatus, opions => opions.Ignore()).ForMember(p => p.AC_EmpTransactionHistory, opions => opions.Ignore()).ForMember(p => p.AC_Transaction, opions => opions.Ignore()).ForMember(p => p.SecurityUserModify, opions => opions.Ignore()).ForMember(p => p.SecurityUserCreate, opions => opions.Ignore()).ForMember(p => p.AC_EmpTransactionFile, opions => opions.MapFrom(x => x.TransactionFiles)).ForMember(p => p.AC_EmpTransactionHistory, opions => opions.MapFrom(x => x.TransactionHistories)).ForMember(p => p.AC_Track, opions => opions.Ignore()).ForMember(p => p.AC_TransactionType, opions => opions.Ignore()).ForMember(p => p.Employee, opions => opions.Ignore()).ForMember(p => p.Location, opions => opions.Ignore()).ForMember(p => p.UserType, opions => opions.Ignore());

			// IsVisible and Content are model-only and stay at their defaults.
			cfg.CreateMap<DAL.AdminComm.AC_EmpTransactionFile, EmpTransactionFileModel>().ForMember(p => p.IsVisible, opions => opions.Ignore()).ForMember(p => p.Content, opions => opions.Ignore());
			// Only the AC_EmpTransaction back-reference is ignored.
			cfg.CreateMap<EmpTransactionFileModel, DAL.AdminComm.AC_EmpTransactionFile>().ForMember(p => p.AC_EmpTransaction, opions => opions.Ignore());

			// Status and user names are model-only and stay at their defaults.
			cfg.CreateMap<DAL.AdminComm.AC_EmpTransactionHistory, EmpTransactionHistoryModel>().ForMember(p => p.EmpTransactionStatusName, opions => opions.Ignore()).ForMember(p => p.FromUserName, opions => opions.Ignore()).ForMember(p => p.ToUserName, opions => opions.Ignore());
			// The back-reference, the status object and both user objects (from and to) are
			// ignored.
			cfg.CreateMap<EmpTransactionHistoryModel, DAL.AdminComm.AC_EmpTransactionHistory>().ForMember(p => p.AC_EmpTransaction, opions => opions.Ignore()).ForMember(p => p.AC_EmpTransactionStatus, opions => opions.Ignore()).ForMember(p => p.SecurityUserFrom, opions => opions.Ignore()).ForMember(p => p.SecurityUserTo, opions => opions.Ignore());

			// DelegatedAuthorityName, AuthorityName and CreatorName stay at their defaults after
			// mapping.
			cfg.CreateMap<DAL.AdminComm.AC_AuthorityDelegation, AuthorityDelegationModel>().ForMember(p => p.DelegatedAuthorityName, opions => opions.Ignore()).ForMember(p => p.AuthorityName, opions => opions.Ignore()).ForMember(p => p.CreatorName, opions => opions.Ignore());
			// Both authority links (AC_Authority and AC_AuthorityDelegator) and both user objects
			// are ignored, so a delegation reaches the entity with only its own members.
			cfg.CreateMap<AuthorityDelegationModel, DAL.AdminComm.AC_AuthorityDelegation>().ForMember(p => p.AC_Authority, opions => opions.Ignore()).ForMember(p => p.AC_AuthorityDelegator, opions => opions.Ignore()).ForMember(p => p.CreatorUser, opions => opions.Ignore()).ForMember(p => p.ModifierUser, opions => opions.Ignore());

			// IsSelected and LocationName are model-only and stay at their defaults.
			cfg.CreateMap<DAL.AdminComm.AC_DecisionLocation, DecisionLocationModel>().ForMember(p => p.IsSelected, opions => opions.Ignore()).ForMember(p => p.LocationName, opions => opions.Ignore());
			// AC_Decision and Location are ignored on the location row, which is also used when
			// AC_Decision.DecisionLocations is filled from a model.
			cfg.CreateMap<DecisionLocationModel, DAL.AdminComm.AC_DecisionLocation>().ForMember(p => p.AC_Decision, opions => opions.Ignore()).ForMember(p => p.Location, opions => opions.Ignore());

			// EmailTemplateType, AC_TransactionTemplate and SecurityUser are ignored on the
			// user-template link.
			cfg.CreateMap<SecurityUserTemplateModel, DAL.AdminComm.AC_SecurityUserTemplate>().ForMember(p => p.EmailTemplateType, opions => opions.Ignore()).ForMember(p => p.AC_TransactionTemplate, opions => opions.Ignore()).ForMember(p => p.SecurityUser, opions => opions.Ignore());
			// IsSelected and EmailTemplateName stay at their defaults after mapping.
			cfg.CreateMap<DAL.AdminComm.AC_SecurityUserTemplate, SecurityUserTemplateModel>().ForMember(p => p.IsSelected, opions => opions.Ignore()).ForMember(p => p.EmailTemplateName, opions => opions.Ignore());

			// The template's transactions, replies, user links and email template type are
			// ignored.
			cfg.CreateMap<TransactionTemplateModel, DAL.AdminComm.AC_TransactionTemplate>().ForMember(p => p.AC_Transaction, opions => opions.Ignore()).ForMember(p => p.EmailTemplateType, opions => opions.Ignore()).ForMember(p => p.AC_SecurityUserTemplate, opions => opions.Ignore()).ForMember(p => p.AC_TransactionReply, opions => opions.Ignore());
			// EmailTemplateTypeName is model-only and stays at its default.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionTemplate, TransactionTemplateModel>().ForMember(p => p.EmailTemplateTypeName, opions => opions.Ignore());

			// This entity has no AC_ prefix, but it is handled the same way: AC_Authority,
			// SecurityUser and SecurityUserAuthorityHistories are ignored.
			cfg.CreateMap<SecurityUserAuthorityModel, DAL.AdminComm.SecurityUserAuthority>().ForMember(p => p.AC_Authority, opions => opions.Ignore()).ForMember(p => p.SecurityUser, opions => opions.Ignore()).ForMember(p => p.SecurityUserAuthorityHistories, opions => opions.Ignore());
			// Location, serial, authority and user name fields are model-only and stay at their
			// defaults.
			cfg.CreateMap<DAL.AdminComm.SecurityUserAuthority, SecurityUserAuthorityModel>().ForMember(p => p.LocationCode, opions => opions.Ignore()).ForMember(p => p.AuthoritySerial, opions => opions.Ignore()).ForMember(p => p.AuthorityName, opions => opions.Ignore()).ForMember(p => p.UserFullName, opions => opions.Ignore()).ForMember(p => p.UserName, opions => opions.Ignore());


			// AC_Transaction and AC_Transaction1 are both ignored, so neither transaction object
			// on the relation is set from the model.
			cfg.CreateMap<TransactionRelatedModel, DAL.AdminComm.AC_TransactionRelated>().ForMember(p => p.AC_Transaction, opions => opions.Ignore()).ForMember(p => p.AC_Transaction1, opions => opions.Ignore());
			// Straight copy matched by names.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionRelated, TransactionRelatedModel>();

			// AC_Transaction and AC_TransactionEnquiryReply are ignored on the enquiry.
			cfg.CreateMap<TransactionEnquiryModel, DAL.AdminComm.AC_TransactionEnquiry>().ForMember(p => p.AC_Transaction, opions => opions.Ignore()).ForMember(p => p.AC_TransactionEnquiryReply, opions => opions.Ignore());
			// ReplyList and the name, subject, reply-content and NotificationUrl fields are
			// model-only and stay at their defaults.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionEnquiry, TransactionEnquiryModel>().ForMember(p => p.AuthorityUserName, opions => opions.Ignore()).ForMember(p => p.LastUserCode, opions => opions.Ignore()).ForMember(p => p.ReplyList, opions => opions.Ignore()).ForMember(p => p.AuthorityName, opions => opions.Ignore()).ForMember(p => p.TransactionSubject, opions => opions.Ignore()).ForMember(p => p.CeoReplyContent, opions => opions.Ignore()).ForMember(p => p.PendingUserName, opions => opions.Ignore()).ForMember(p => p.NotificationUrl, opions => opions.Ignore());

			// Only the AC_TransactionEnquiry back-reference is ignored.
			cfg.CreateMap<TransactionEnquiryReplyModel, DAL.AdminComm.AC_TransactionEnquiryReply>().ForMember(p => p.AC_TransactionEnquiry, opions => opions.Ignore());
			// Thirteen model-only members are ignored, among them Status, ReplyList, the CEO and
			// department reply fields and the authority codes; all stay at their defaults after
			// mapping.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionEnquiryReply, TransactionEnquiryReplyModel>().ForMember(p => p.Status, opions => opions.Ignore()).ForMember(p => p.AuthorityName, opions => opions.Ignore()).ForMember(p => p.AuthorityUserName, opions => opions.Ignore()).ForMember(p => p.AuthorityReply, opions => opions.Ignore()).ForMember(p => p.DepartmentAuthorityName, opions => opions.Ignore()).ForMember(p => p.DepartmentReplyContent, opions => opions.Ignore()).ForMember(p => p.CEOName, opions => opions.Ignore()).ForMember(p => p.CEOReply, opions => opions.Ignore()).ForMember(p => p.ReplyList, opions => opions.Ignore()).ForMember(p => p.isDepartment, opions => opions.Ignore()).ForMember(p => p.ACAuthorityCode, opions => opions.Ignore()).ForMember(p => p.UserAuthorityCode, opions => opions.Ignore()).ForMember(p => p.NotificationUrl, opions => opions.Ignore());
			// AC_Transaction on the category is ignored, so mapping a category model never
			// attaches transactions.
			cfg.CreateMap<TransactionCategoryModel, DAL.AdminComm.AC_TransactionCategory>().ForMember(p => p.AC_Transaction, opions => opions.Ignore());
			// Straight copy matched by names.
			cfg.CreateMap<DAL.AdminComm.AC_TransactionCategory, TransactionCategoryModel>();
		}
	}
}
