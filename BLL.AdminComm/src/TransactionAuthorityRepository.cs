/*
 * Reads and writes two link tables in the AdminComm Entity Framework context: which authorities a
 * transaction is addressed to, and which authorities its image is sent to. The context is created
 * in the constructor, shared by every method and released through the Dispose pattern. Read
 * methods either project rows straight into models or load candidate authorities first and then
 * match stored link rows in memory, which sets flags such as IsSelected. Each model name is taken
 * from Arabic_Name when LanguageId is Arabic and from Name otherwise. Save methods delete the
 * existing rows for a location scope, add mapped rows, and store the SaveChanges count in
 * OperationResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.Base;
using DAL.AdminComm;
using Models.AdminComm;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.ExtensionMethods;

namespace BLL.AdminComm
{
    /// <summary>
    /// Holds one context for its whole lifetime, so callers should dispose the repository to
    /// release that context.
    /// </summary>
    public class TransactionAuthorityRepository : BaseRepository, IDisposable
    {
        /// <summary>
        /// Records that disposal already ran, so a repeated Dispose call does not dispose the
        /// context again.
        /// </summary>
        private bool disposed;
        private readonly AdminCommEntities dbContext;
        public TransactionAuthorityRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // The context uses the same connection string that is passed to the base repository.
            dbContext = new AdminCommEntities(connectionString);
        }

        /// <summary>
        /// disposing is true only on the call from the public Dispose, and only that path disposes
        /// the managed context.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            // Set on both paths, so any later call to either Dispose overload does nothing.
            this.disposed = true;
        }

        #region Members

        public void Dispose()
        {
            Dispose(true);
            // Cleanup is already done at this point, so the runtime is told not to finalize this
            // object.
            GC.SuppressFinalize(this);
        }
        #endregion


        #region transaction export authorities
        /// <summary>
        /// Projects inside the query, so the authority and action type names come from their
        /// navigation properties in one SQL statement. A transaction with no link rows gives an
        /// empty list.
        /// </summary>
        public List<TransactionAuthorityModel> GetAll(int transactionCode)
        {
            return dbContext.AC_TransactionAuthority.Where(p => p.TransactionCode == transactionCode).Select(p => new TransactionAuthorityModel()
            {
                AuthorityName = LanguageId == Languages.Arabic ? p.AC_Authority.Arabic_Name : p.AC_Authority.Name,
                ActionTypeName = LanguageId == Languages.Arabic ? p.AC_ActionType.Arabic_Name : p.AC_ActionType.Name,
                NeedReply = p.NeedReply,
                AuthorityCode = p.AuthorityCode
            }).ToList();
        }

        /// <summary>
        /// Returns one entry for each authority in the given locations, optionally narrowed by
        /// authorityCode, with the image fields filled only if an image row exists. For example, if
        /// authorities A and B are found and only B has an image row, A comes back with a null
        /// TransactionAuthorityImageCode, ActionTypeCode and SendImageDate.
        /// </summary>
        public List<TransactionAuthorityImageModel> GetAuthoritiesForSendTransactionImage(List<byte?> locationCodez, int transactionCode, int? authorityCode)
        {
            var toReturn = new List<TransactionAuthorityImageModel>();
           var authorityAc= dbContext.AC_Transaction.Where(p => p.TransactionCode == transactionCode).Select(p => p.AuthorityCode).FirstOrDefault();

            var authorities = dbContext.AC_Authority.Where(x => locationCodez.Contains(x.LocationCode))
                .WhereIf(authorityCode.HasValue, x => x.AuthorityCode == authorityCode).ToList();

            // Image rows for all candidate authorities are loaded in one query and then matched in
            // memory, which avoids a separate query for each authority.
            var authorityCodes = authorities.Select(p => p.AuthorityCode).ToList();
                var authorityImages = dbContext.AC_TransactionAuthorityImage.Where(p => p.TransactionCode == transactionCode && authorityCodes.Contains(p.AuthorityCode)).ToList();
                foreach (var authority in authorities)
                {
                    // If several image rows share an authority, only the first one feeds the
                    // model.
                    var authorityImage = authorityImages.FirstOrDefault(p => p.AuthorityCode == authority.AuthorityCode);
                    toReturn.Add(new TransactionAuthorityImageModel()
                    {
                        TransactionAuthorityImageCode = authorityImage?.TransactionAuthorityImageCode,
                        TransactionCode = transactionCode,
                        AuthorityCode = authority.AuthorityCode,
                        AuthoritySerial = authority.AuthoritySerial,
                        AuthorityName = LanguageId == Languages.Arabic ? authority.Arabic_Name : authority.Name,
                        ActionTypeCode = authorityImage?.ActionTypeCode,
                        SendImageDate = authorityImage?.SendImageDate,
                        SendImageBy = authorityImage?.SendImageBy
                    });
                }

            return toReturn;
        }
        /// <summary>
        /// Candidates are the authorities in locationCode, minus the transaction's owning
        /// authority, and filtered by serial and by name in either language. A null or empty filter
        /// string turns that filter off.
        /// </summary>
        public List<TransactionAuthorityModel> GetTransactionAuthorities(int locationCode, int transactionCode, string authoritySerial, string authorityName, int acMode, List<AuthorityM> myAuthorities)
        {
            var toReturn = new List<TransactionAuthorityModel>();
            // If the transaction does not exist, FirstOrDefault gives the default code, so the
            // owner exclusion excludes nothing real.
            var transAuthorityCode = dbContext.AC_Transaction.Where(p => p.TransactionCode == transactionCode).Select(p => p.AuthorityCode).FirstOrDefault();
            var authorities = dbContext.AC_Authority
                .Where(p => p.LocationCode == locationCode && p.AuthorityCode != transAuthorityCode
                && (string.IsNullOrEmpty(authoritySerial) || p.AuthoritySerial.Contains(authoritySerial))
                && (string.IsNullOrEmpty(authorityName) || p.Name.Contains(authorityName) || p.Arabic_Name.Contains(authorityName))).ToList();

            // Both lookups are loaded once before the loop and checked in memory for each
            // candidate.
            var transactionAuthorities = dbContext.AC_TransactionAuthority.Where(p => p.TransactionCode == transactionCode).ToList();
            var transRecievedAuthorities=dbContext.AC_TransactionReply.Where(p => p.TransactionCode == transactionCode)
                .Select(p => p.AuthorityCode).ToList();
            foreach (var authority in authorities)
            {
                // SingleOrDefault throws if the transaction holds two link rows for the same
                // authority.
                var transactionAuthority = transactionAuthorities.SingleOrDefault(p => p.AuthorityCode == authority.AuthorityCode);
                // myAuthorities must not be null, and SingleOrDefault throws if it contains the
                // same authority twice.
                var putInMyAuth = myAuthorities.SingleOrDefault(p => p.AuthorityCode == authority.AuthorityCode);
                //یا در مکاتبات وجود داشته باشد و یا آن اداره مربوط به اداره و جایگاه های من باشد
                //و یا آن که مکاتبه از وضعیت پیش نویس خارج شده باشد
                //در هر سه حالت دسترسی ها مانند زمان ویرایش مکاتبه وجود ندارند و فقط می توان مشاهده کرد
                var isDisabled = transRecievedAuthorities.Contains(authority.AuthorityCode) ||
                                 putInMyAuth!=null &&
                                 (acMode == 27 || putInMyAuth.AuthorityKind==3);
                // isDisabled is true when the authority has a reply row, or when it is in
                // myAuthorities and either acMode is 27 or its AuthorityKind is 3. Because &&
                // binds tighter than ||, a reply alone is enough. Example: no reply, listed with
                // kind 3, acMode 5 gives true.
                toReturn.Add(new TransactionAuthorityModel
                {
                    TransactionAuthorityCode = transactionAuthority?.TransactionAuthorityCode,
                    IsSelected = transactionAuthority != null,
                    IsDisabled = isDisabled,
                    TransactionCode = transactionCode,
                    AuthorityCode = authority.AuthorityCode,
                    AuthoritySerial = authority.AuthoritySerial,
                    AuthorityName = LanguageId == Languages.Arabic ? authority.Arabic_Name : authority.Name,
                    ActionTypeCode = transactionAuthority?.ActionTypeCode,
                    NeedReply = transactionAuthority?.NeedReply
                });
            }

            return toReturn;
        }

        /// <summary>
        /// Replaces the links for one location. The list must be non-empty, or indexing [0] throws,
        /// and the transaction code is taken only from the first item.
        /// </summary>
        public void SaveTransactionAuthorities(List<TransactionAuthorityModel> transactionAuthorities, int locationCode)
        {
            var transactionCode = transactionAuthorities[0].TransactionCode;
            // Only links whose authority lies in locationCode are removed, so links to other
            // locations remain.
            dbContext.AC_TransactionAuthority.RemoveRange(dbContext.AC_TransactionAuthority
                .Where(p => p.TransactionCode == transactionCode && p.AC_Authority.LocationCode == locationCode));
            foreach (var item in transactionAuthorities)
            {
                // Relies on the static AutoMapper mapping between the model and the entity.
                var transactionAuthority = Mapper.Map<TransactionAuthorityModel, AC_TransactionAuthority>(item);

                dbContext.AC_TransactionAuthority.Add(transactionAuthority);
            }
            // The deletes and inserts commit together, and OperationResult receives their combined
            // affected row count.
            OperationResult = dbContext.SaveChanges();
        }

        /// <summary>
        /// The location list and transaction code come from the first item, so the list must be
        /// non-empty and every item should share them.
        /// </summary>
        public void SaveSendTransactionImageAuthorities(List<TransactionAuthorityImageModel> transactionAuthorities, byte currentLocationCode)
        {
            var transactionCode = transactionAuthorities[0].TransactionCode;
            var locationCodez = transactionAuthorities[0].locationCode;

            // Removes every earlier image row for authorities in the chosen locations before the
            // new rows are added.
            dbContext.AC_TransactionAuthorityImage.RemoveRange(dbContext.AC_TransactionAuthorityImage
                .Where(p => p.TransactionCode == transactionCode && locationCodez.Contains(p.AC_Authority.LocationCode)));

            var locationIdz = dbContext.AC_TransactionLocation.Where(p => p.TransactionCode == transactionCode).Select(p => p.LocationCode).ToList();
            // Adding the current location keeps it from ever being stored as an extra transaction
            // location.
            locationIdz.Add(currentLocationCode);
            // Example: linked locations {3}, current location 1, chosen {1,3,5} gives a new
            // AC_TransactionLocation row only for 5. A null entry makes p.Value throw.
            foreach (var locationId in locationCodez.Where(p => !locationIdz.Contains(p.Value)))
            {
                var tl = new AC_TransactionLocation
                { LocationCode = locationId.GetValueOrDefault(), TransactionCode = transactionCode };
                dbContext.AC_TransactionLocation.Add(tl);
            }

            foreach (var item in transactionAuthorities)
            {
                var transactionAuthority = Mapper.Map<TransactionAuthorityImageModel, AC_TransactionAuthorityImage>(item);

                dbContext.AC_TransactionAuthorityImage.Add(transactionAuthority);
            }
            OperationResult = dbContext.SaveChanges();
        }

        /// <summary>
        /// The Include calls eager-load the receiver authority and the sending user. ToList runs
        /// the query first, so the projection with ?. runs in memory and tolerates missing related
        /// rows.
        /// </summary>
        public List<TransactionAuthorityImageModel> GetTransactionAuthorityImageForTransactionFlow(int transactionCode)
        {
            return dbContext.AC_TransactionAuthorityImage.Include("AC_Authority").Include("SecurityUser").Where(p => p.TransactionCode == transactionCode).ToList().
                Select(p => new TransactionAuthorityImageModel
                {
                    RecieverAuthority = new AuthorityModel
                    {
                        Name = p.AC_Authority?.Name,
                        Arabic_Name = p.AC_Authority?.Arabic_Name
                    },
                    SenderSecurityUser = new SecurityUserModel
                    {
                        Name = p.SecurityUser?.Name,
                        Arabic_Name = p.SecurityUser?.Arabic_Name
                    },
                    SendImageDate = p.SendImageDate
                }).ToList();
        }
        /// <summary>
        /// True as soon as any image row exists for the transaction, whatever its authority.
        /// </summary>
        public bool CheckTransHaveImage(int transactionCode)
        {
            return dbContext.AC_TransactionAuthorityImage.Any(p => p.TransactionCode == transactionCode);
        }

        //اگر کاربرجانشین مشخص شده باشد مراجعی که کاربر جانشین مسوول ارائه
        //پروانه صادرات آن ها باشد
        public List<TransactionAuthorityModel> GetUserExportAuthorities(byte locationCode, int userCode, int? transAuthorityCode, int? transactionCode, bool isDelegate)
        {
   
            // Builds the export authorities a user may pick for a transaction: their own export
            // offices in locationCode, widened by delegation and by kind-1 owner rules, then
            // marked against the existing links.
            var toReturn = new List<TransactionAuthorityModel>();

            // Left as a deferred query so that it composes into the later Contains filter instead
            // of loading separately.
            var userExportAuthorities = dbContext.AC_SecurityUserExportAuthority
                .Where(p => p.SecurityUserCode == userCode && p.AC_Authority.LocationCode == locationCode).Select(p => p.AuthorityCode).AsQueryable();
            //اگر کاربر جانشین برای کاربر جاری قائل شده باشد مواردی که مسوول ارائه
            //پروانه صادرات آن ها کاربر جانشین باشد نیز  قابل دسترسی خواهد بود
            if (isDelegate)
            {
                // With a delegate, the caller's own export offices are extended by the export
                // offices of every non-deleted user attached to the transaction's owning office.
                var securityUserLst = dbContext.SecurityUserAuthorities.Where(p => !p.IsDeleted)
                    .Where(p => p.AuthorityCode == transAuthorityCode).Select(p=>p.SecurityUserCode).ToList();
                // securityUserLst is an in-memory list, so Contains becomes an IN filter in SQL.
                var authorityCodeLst = dbContext.AC_SecurityUserExportAuthority.Where(p => securityUserLst.Contains(p.SecurityUserCode))
                    .Select(p => p.AuthorityCode).ToList();
                // Union removes codes that appear in both sources.
                userExportAuthorities= userExportAuthorities.Union(dbContext.AC_Authority.Where(p => authorityCodeLst.Contains(p.AuthorityCode)).Select(p=>p.AuthorityCode)).AsQueryable();
            }

            var authorities = dbContext.AC_Authority
                .Where(p => p.AuthorityCode != transAuthorityCode)
                .Where(p => userExportAuthorities.Contains(p.AuthorityCode)).ToList();

            // Null when transAuthorityCode is null or matches no authority, which skips both
            // kind-1 branches.
            var transOwner = dbContext.AC_Authority.SingleOrDefault(p => p.AuthorityCode == transAuthorityCode);

            if (transOwner != null && transOwner.AuthorityKind == 1)
            {
                // Single throws unless exactly one location row has the owner's code. Comparing
                // with true counts a null IsMain as not main.
                var isMain = dbContext.Locations.Single(p => p.LocationCode == transOwner.LocationCode).IsMain;
                // Adds every kind-1 authority in all locations except the owner, and skips any
                // already in the list.
                if (isMain == true)
                {
                    //مشخص بودن جایگاه عامل صادر کننده و مدرک مبنی بر تعلق داشتن جایگاه عامل به اداره ستاد
                    authorities.AddRange(dbContext.AC_Authority.Where(p => p.AuthorityCode != transAuthorityCode && p.AuthorityKind == 1).ToList()
                        .Where(c => authorities.All(p => p.AuthorityCode != c.AuthorityCode)).ToList());
                }
                else
                {
                    // Requires exactly one location flagged as main, otherwise Single throws.
                    var mainLocationCode = dbContext.Locations.Single(p => p.IsMain == true).LocationCode;
                    // Adds the kind-1 authorities of the main location that are not already
                    // listed.
                    foreach (var ceoAuthority in dbContext.AC_Authority.Where(p => p.LocationCode == mainLocationCode && p.AuthorityKind == 1).ToList())
                    {
                        if (ceoAuthority != null && authorities.All(p => p.AuthorityCode != ceoAuthority.AuthorityCode))
                        {
                            authorities.Add(ceoAuthority);
                        }
                    }

                   
                }
            }
            // The existing links are loaded once and matched in memory below.
            var transactionAuthorities = dbContext.AC_TransactionAuthority.Where(p => p.TransactionCode == transactionCode).ToList();
            // OrderBy is stable, so authorities with equal AuthorityKind keep the order in which
            // they were added.
            foreach (var authority in authorities.OrderBy(p => p.AuthorityKind))
            {
                var transactionAuthority = transactionAuthorities.SingleOrDefault(p => p.AuthorityCode == authority.AuthorityCode);
                
                toReturn.Add(new TransactionAuthorityModel
                {
                    TransactionAuthorityCode = transactionAuthority?.TransactionAuthorityCode,
                    IsSelected = transactionAuthority != null,
                    TransactionCode = transactionCode.GetValueOrDefault(),
                    AuthorityCode = authority.AuthorityCode,
                    AuthoritySerial = authority.AuthoritySerial,
                    AuthorityName = LanguageId == Languages.Arabic ? authority.Arabic_Name : authority.Name,
                    ActionTypeCode = transactionAuthority?.ActionTypeCode,
                    NeedReply = transactionAuthority?.NeedReply
                });
            }
            return toReturn;
        }

        /// <summary>
        /// True only when a link row pairs this transaction with this authority.
        /// </summary>
        public bool IsAuthorityExistInTransaction(int transactionCode, int authorityCode)
        {
            return dbContext.AC_TransactionAuthority.Where(p => p.TransactionCode == transactionCode)
                .Any(p => p.AuthorityCode == authorityCode);
        }

        /// <summary>
        /// Returns the linked authority codes, empty if none exist.
        /// </summary>
        public List<int> GetTransactionAuthoritiesIdz(int transactionCode)
        {
             return dbContext.AC_TransactionAuthority.
                Where(p => p.TransactionCode == transactionCode).Select(p => p.AuthorityCode).ToList();
        }

        /// <summary>
        /// Location and kind are read through the AC_Authority navigation inside the projection.
        /// </summary>
        public List<AuthorityModel> GetTransactionAuthoritiesInfo(int transactionCode)
        {
              return dbContext.AC_TransactionAuthority
                .Where(p => p.TransactionCode == transactionCode)
                .Select(p => new AuthorityModel
                {
                    AuthorityCode = p.AuthorityCode,
                    Name = LanguageId == Languages.Arabic ?
                        p.AC_Authority.Arabic_Name : p.AC_Authority.Name,
                    LocationCode = p.AC_Authority.LocationCode,
                    AuthorityKind = p.AC_Authority.AuthorityKind
                }).ToList();
        }

        /// <summary>
        /// Maps the raw rows with AutoMapper instead of projecting, so every mapped column is
        /// carried over.
        /// </summary>
        public List<TransactionAuthorityModel> GetTransactionAuthoritiesForLog(int transactionCode)
        {
            var transactionAuthorities = dbContext.AC_TransactionAuthority.Where(p => p.TransactionCode == transactionCode).ToList();
            return Mapper.Map<List<AC_TransactionAuthority>, List<TransactionAuthorityModel>>(transactionAuthorities);
        }

        /// <summary>
        /// First resolves the authority codes of the given locations, then loads this transaction's
        /// image rows for just those authorities.
        /// </summary>
        public List<TransactionAuthorityImageModel> GetImageTransactionAuthoritiesForLog(int transactionCode,List<byte?> locationCodez )
        {
            List<int> authorityCodes = dbContext.AC_Authority.Where(x => locationCodez.Contains(x.LocationCode))
                .Select(x => x.AuthorityCode).ToList();
            var transactionAuthorities = dbContext.AC_TransactionAuthorityImage.Where(p => p.TransactionCode == transactionCode && authorityCodes.Contains(p.AuthorityCode)).ToList();
            return Mapper.Map<List<AC_TransactionAuthorityImage>, List<TransactionAuthorityImageModel>>(transactionAuthorities);
        }

        /// <summary>
        /// Records receipt once: the first matching image row gets the user and date only while
        /// both ReceivingDate and ReceivingBy are unset.
        /// </summary>
        public void ReceivingTransactionAuthorityImage(int transactionCode, DateTime receivingDate, int userCode, List<int> authorityCodes)
        {
            // Any exception is caught and ignored, leaving OperationResult as it was before the
            // call.
            try
            {
                if (dbContext.AC_TransactionAuthorityImage.Any(p => p.TransactionCode == transactionCode && authorityCodes.Contains(p.AuthorityCode)))
                {
                    // Only one row is updated, even when several codes in authorityCodes match.
                    var ata = dbContext.AC_TransactionAuthorityImage.Where(p => p.TransactionCode == transactionCode && authorityCodes.Contains(p.AuthorityCode)).FirstOrDefault();
                    if (ata.ReceivingDate == null)
                    {
                        if (ata.ReceivingBy == null)
                        {
                            ata.ReceivingBy = userCode;
                            ata.ReceivingDate = receivingDate;
                            
                            dbContext.Entry(ata).State = System.Data.Entity.EntityState.Modified;
                            OperationResult = dbContext.SaveChanges();
                            // A save that changes no rows is still reported as 1.
                            if (OperationResult == 0)
                            {

                                OperationResult = 1;
                            }
                          
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion

    }
}
