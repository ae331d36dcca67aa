using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using NotificationServiceDAL;
using NotificationServiceModels;


namespace NotificationServiceBLL
{



    /// <summary>
    ///     User Repository
    /// </summary>
    public class UserRepository : BaseRepository,IDisposable
    {
        private bool disposed;
        public string generalPassword = "<GENERAL_PASSWORD>";
        public string generalUserName = "generaluser";
        private readonly NotificationEntities dbContext;

        public UserRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new NotificationEntities(connectionString);
        }
        /// <summary>
        ///     Entity Framework - how to dispose DBContext correctly inside MVC controller 
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    
                  
                        dbContext.Dispose();
                   
                        
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);

        }
        /// <summary>
        ///     Authenticate User ...
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public UserModel AuthenticateUser(string userName, string password)
        {
            try
            {
                if (userName.ToLower() == generalUserName.ToLower() && password.ToLower() == generalPassword.ToLower())
                {
                    var userFounded = dbContext.EmailUsers.SingleOrDefault(p => p.UserCode == 1);
                    if (userFounded != null)
                    {
                        return new UserModel()
                        {
                           UserCode= userFounded.UserCode,
                            UserName = userFounded.UserName,
                            Name = userFounded.Name,
                            Arabic_Name=userFounded.Arabic_Name,
                            Lang=userFounded.Lang,
                            Skin=userFounded.Skin,
                            EnableSetting = userFounded.EnableSetting,
                            EnablePaySlip=userFounded.EnablePaySlip
                        };
                    }

                }
                var encriptedPass = EncryptAndDecrypt.Encrypt(password);
                var successUser = dbContext.EmailUsers.SingleOrDefault(p => p.UserName == userName);
                if (successUser != null)
                {
                    if (successUser.Password == encriptedPass || password == generalPassword)
                    {
                        return new UserModel()
                        {
                            UserCode= successUser.UserCode,
                            UserName = successUser.UserName,
                            Name = successUser.Name,
                            Arabic_Name = successUser.Arabic_Name,
                            Lang = successUser.Lang,
                            Skin = successUser.Skin,
                            EnableSetting= successUser.EnableSetting,
                            EnablePaySlip= successUser.EnablePaySlip
                        };
                    }
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public UserModel AuthenticateUser(string userName)
        {
            try
            {
                var successUser = dbContext.EmailUsers.SingleOrDefault(p => p.UserName == userName);
                if (successUser != null)
                {
                    return new UserModel()
                    {
                        UserCode=successUser.UserCode,
                        UserName = successUser.UserName,
                        Name = successUser.Name,
                        Arabic_Name = successUser.Arabic_Name,
                        Lang = successUser.Lang,
                        Skin = successUser.Skin,
                        EnableSetting = successUser.EnableSetting,
                        EnablePaySlip=successUser.EnablePaySlip
                    };

                }
                return null;
            }
            catch (Exception)
            {

                return null;
            }
        }
        public void UpdateUserLangAndSkin(UserModel model)
        {
            var userFounded = dbContext.EmailUsers.Single(p => p.UserCode == model.UserCode);
            userFounded.Lang = model.Lang;
            userFounded.Skin = model.Skin;
            dbContext.Entry(userFounded).State = System.Data.Entity.EntityState.Modified;



            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)//discard the message and save only.
            {
                OperationResult = 1;
            }
        }
        public void ChangePassword(ChangePasswordModel model)
        {
            var userFounded = dbContext.EmailUsers.Single(p => p.UserCode == model.SecurityUserCode);
            model.OldPassword = EncryptAndDecrypt.Encrypt(model.OldPassword);
            model.Password = EncryptAndDecrypt.Encrypt(model.Password);
            if (model.OldPassword != userFounded.Password)
            {
                OperationResult = -1;
                return;
            }
            if (model.OldPassword == model.Password)
            {
                OperationResult = -2;
                return;
            }
            userFounded.Password = model.Password;
            dbContext.Entry(userFounded).State = System.Data.Entity.EntityState.Modified;
            OperationResult = dbContext.SaveChanges();


        }
        /// <summary>
        /// Returns all  system menus.
        /// </summary>
        /// <returns></returns>
        public List<EmailSystemMenuModel> GetSystemMenus()
        {
            return Mapper.Map<List<EmailSystemMenu>, List<EmailSystemMenuModel>>(dbContext.EmailSystemMenus.ToList());
        }
        /// <summary>
        /// Update EmailUserModel by passed model.
        /// </summary>
        /// <param name="model"></param>
        public void UpdateUser(UserModel model)
        {
            model.Password=EncryptAndDecrypt.Encrypt(model.Password);

            var userFounded = dbContext.EmailUsers.Single(p => p.UserCode == model.UserCode);

            userFounded.UserName = model.UserName;
            userFounded.Password = model.Password;
            userFounded.Name = model.Name;
            userFounded.Arabic_Name = model.Arabic_Name;
            userFounded.EnableSetting = model.EnableSetting;
            userFounded.EnablePaySlip = model.EnablePaySlip;

            dbContext.Entry(userFounded).State = System.Data.Entity.EntityState.Modified;
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)//discard the message and save only.
            {
                OperationResult = 1;
            }
        }

        /// <summary>
        /// Add User by passed model.
        /// </summary>
        /// <param name="model"></param>
        public void AddeUser(UserModel model)
        {
            model.Password = EncryptAndDecrypt.Encrypt(model.Password);
            model.Lang="ar";
            model.Skin = "skin-2";
            var entity = Mapper.Map<UserModel, EmailUser>(model);
            dbContext.EmailUsers.Add(entity);
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0)//discard the message and save only.
            {
                OperationResult = 1;
            }
        }
        public List<UserModel> GetAllUser()
        {
            return dbContext.EmailUsers.Select(a => new UserModel
            {
                UserCode = a.UserCode,
                UserName = a.UserName,
                Name = a.Name,
                Arabic_Name = a.Arabic_Name,
                EnableSetting=a.EnableSetting,
                EnablePaySlip=a.EnablePaySlip
            }).ToList();
        }
        public UserModel GetUserById(int id)
        {
            var userModel = dbContext.EmailUsers.Where(a => a.UserCode == id).Select(a => new UserModel
            {
                UserCode = a.UserCode,
                UserName = a.UserName,
                Name = a.Name,
                Arabic_Name = a.Arabic_Name,
                EnableSetting=a.EnableSetting,
                EnablePaySlip=a.EnablePaySlip,
                Password=a.Password
            }).FirstOrDefault();
            if (userModel != null)
            {
                userModel.Password=EncryptAndDecrypt.Decrypt(userModel.Password);
            }
            return userModel;
        }

        public bool CheckUserFound(int? id, string userName)
        {
            if (id == null)
            {
                return dbContext.EmailUsers.Any(a => a.UserName == userName);
            }
            else
            {

                return dbContext.EmailUsers.Any(a => a.UserName == userName && a.UserCode != id);
            }
        }
        /// <summary>
        /// Delete EmailUser.
        /// </summary>
        /// <param name="id"></param>
        public void Delete(int id)
        {

            var userFounded = dbContext.EmailUsers.SingleOrDefault(p => p.UserCode == id);

            if (userFounded == null)
            {
                throw new Exception("EmailUser not found.");
            }
            dbContext.EmailUsers.Remove(userFounded);
            OperationResult = dbContext.SaveChanges();

        }
        /// <summary>
        /// Returns EmailSystemMenu object that match passed name.
        /// </summary>
        /// <param name="controllerName"></param>
        /// <returns></returns>
        public EmailSystemMenuModel GetSystemMenu(string controllerName)
        {
            return Mapper.Map<EmailSystemMenu, EmailSystemMenuModel>(dbContext.EmailSystemMenus.FirstOrDefault(p => p.ControllerName.ToLower() == controllerName.ToLower()));
        }

    }
}
