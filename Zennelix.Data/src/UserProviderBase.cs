using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Zennelix.Entities;

namespace Zennelix.Data.Bases
{	
	///<summary>
	/// This class is the base Provider class for database access for Zennelix.IService_User table.
	///</summary>
	public abstract class UserProviderBaseCore : EntityProviderBase<Zennelix.Entities.User, Zennelix.Entities.UserKey>
	{
		#region Get Methods
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public override Zennelix.Entities.User Get(TransactionManager transactionManager, Zennelix.Entities.UserKey key, int start, int pageLength)
		{
			// A primary-key Get is the same as a UserID lookup. Paging arguments are passed
			// through unchanged.
			return GetByUserID(transactionManager, key.UserID, start, pageLength);
		}
		
		#endregion
		
		#region Get By Index Functions
		
		#region GetByUserID
		/// <summary>
		///	This is the rolled up method to Get a unique row from the datasource by a UNIQUE INDEX.
		/// </summary>
		/// <remarks>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID)"/>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID, int start, int pageLength)"/>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID, int start, int pageLength, out int count)"/>
		/// </remarks>
		/// <param name="_userID"></param>
		public Zennelix.Entities.User GetByUserID(int userID)
		{
			int count = -1;
			// A null transaction manager runs the query outside any caller transaction. start 0
			// with int.MaxValue as the page length asks for every matching row, and the count
			// result is thrown away.
			return GetByUserID(null, userID, 0, int.MaxValue, out count); 
		}
				
		/// <summary>
		///	This is the rolled up method to Get a unique row from the datasource by a UNIQUE INDEX.
		/// </summary>
		/// <remarks>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID)"/>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID, int start, int pageLength)"/>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID, int start, int pageLength, out int count)"/>
		/// </remarks>
		/// <param name="_userID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public Zennelix.Entities.User GetByUserID(int userID, int start, int pageLength)
		{
			int count = -1;
			// The count out value is discarded. Callers who need the total should use the overload
			// that exposes count.
			return GetByUserID(null, userID, start, pageLength, out count); 
		}
				
		/// <summary>
		///	This is the rolled up method to Get a unique row from the datasource by a UNIQUE INDEX.
		/// </summary>
		/// <remarks>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID)"/>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID, int start, int pageLength)"/>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID, int start, int pageLength, out int count)"/>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userID"></param>
		public Zennelix.Entities.User GetByUserID(TransactionManager transactionManager, int userID)
		{
			int count = -1;
			// This uses the caller's transaction with no paging limit, starting at row 0 with
			// int.MaxValue rows.
			return GetByUserID(transactionManager, userID, 0, int.MaxValue, out count); 
		}
				
		/// <summary>
		///	This is the rolled up method to Get a unique row from the datasource by a UNIQUE INDEX.
		/// </summary>
		/// <remarks>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID)"/>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID, int start, int pageLength)"/>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID, int start, int pageLength, out int count)"/>
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public Zennelix.Entities.User GetByUserID(TransactionManager transactionManager, int userID, int start, int pageLength)
		{
			int count = -1;
			// This passes the caller's paging through and drops the total count.
			return GetByUserID(transactionManager, userID, start, pageLength, out count); 
		}
		
		/// <summary>
		///	This is the rolled up method to Get a unique row from the datasource by a UNIQUE INDEX.
		/// </summary>
		/// <remarks>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID)"/>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID, int start, int pageLength)"/>
		/// <seealso cref="GetByUserID(TransactionManager transactionManager, System.Int32 _userID, int start, int pageLength, out int count)"/>
		/// </remarks>
		/// <param name="_userID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param> 		
		public Zennelix.Entities.User GetByUserID(int userID, int start, int pageLength, out int count)
		{	
			// This is the only non-transactional overload that returns the total count to the
			// caller.
			return GetByUserID(null, userID, start, pageLength, out count);
		}
				
		#endregion
		
		#endregion
		
		#region Delete Methods
		
		/// <summary>
		/// 	Deletes a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		public override bool Delete(TransactionManager transactionManager, Zennelix.Entities.UserKey key)
		{
			// Deleting by key reduces to deleting by UserID. The boolean result comes from the
			// provider's own Delete.
			return Delete(transactionManager, key.UserID);
		}
		
		#region Delete By Index Methods
		
		#region Delete By UserID
		/// <summary>
		/// 	Deletes a row from the DataSource by a UNIQUE INDEX
		/// </summary>
		/// <param name="_userID"></param>
		public bool Delete(int userID)
		{
			// This delete runs with no transaction manager.
			return Delete(null, userID);
		}
		
		/// <summary>
		/// 	Deletes a row from the DataSource by a UNIQUE INDEX
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_userID"></param>
		/// <remarks>Deletes based on a primary key(s).</remarks>
		public abstract bool Delete(TransactionManager transactionManager, int userID);
		#endregion
		
		#endregion
			
		#endregion	
		
		#region Custom Methods
		#region GetByUserID
		
		/// <summary>
		///	Gets a Zennelix.Entities.User object from the datasource by its UserID.
		/// </summary>
		/// <param name="_userID"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		public abstract Zennelix.Entities.User GetByUserID(TransactionManager transactionManager, int userID, int start, int pageLength, out int count);
		
		#endregion
		
		#endregion
		#region Helper Functions
		
		/// <summary> 
		///		Fill a TList&lt;User&gt; From a DataReader.
		///		Plus, handling pagination. That is, reading from a start position, up until the end, or pagelength.
		/// </summary>
		/// <param name="reader">The IDataReader object to read the data from.</param>
		/// <param name="rows">A collection to fill with records.</param>
		/// <param name="start">Row number within the resultset to start reading rows from.</param>
		/// <param name="pageLength">Number of rows to return (in this page).</param>
		/// <returns>Returns A TList&lt;User&gt; object.</returns>
		public static TList<User> Fill(IDataReader reader, TList<User> rows, int start, int pageLength)
		{
			#region throw out unwanted rows

			//move to the starting row
			for (int i = 0; i < start; i++)
			{
				// no more rows to read
				if (!reader.Read())
				{
					// When the result has fewer rows than start, the collection comes back with
					// nothing added. No exception is raised.
					return rows;
				}
			}

			#endregion

			#region fill collection
			// fill collection 
			for (int i = 0; i < pageLength; i++)
			{
				// advance cursor
				// no more rows to read
				if (!reader.Read())
				{
					// A short last page ends here without error. The list then holds fewer than
					// pageLength new rows.
					break;
				}

			#region fill in the typed values
			string enumKey = null;
			User c = null;
			// The lookup key is built only when the entity factory is in use. Otherwise every row
			// gets a new, untracked User.
			if (DataRepository.Provider.UseEntityFactory)
			{
			//create the key for lookup
						StringBuilder enumKeyBuilder = new StringBuilder("User").Append("|");
						// The tracking key has the form "User|<UserID>", so UserID 42 gives
						// "User|42". A NULL UserID becomes 0, which makes every such row share the
						// key "User|0".
						enumKeyBuilder.Append(((reader.IsDBNull(reader.GetOrdinal("UserID"))) ? (int)0 : (int)reader["UserID"]).ToString());


				   enumKey = enumKeyBuilder.ToString();

				// With entity tracking on, a row whose key is already cached comes back as that
				// same instance. Two loads of one user then share one object.
				c = EntityManager.LocateOrCreate<User>(
				enumKey, 
				"User", 
				DataRepository.Provider.EntityCreationalFactoryType, 
				DataRepository.Provider.EnableEntityTracking);
				}
				else
				{
				   c = new User();
				}
				
				// Rows are overwritten only when tracking is off, the entity is newly Added, or
				// the load policy allows it. PreserveChanges refreshes only Unchanged entities,
				// and DiscardChanges refreshes Unchanged or Changed ones. In any other case the
				// cached instance keeps its edits but is still added to the result.
				if (!DataRepository.Provider.EnableEntityTracking || 
				c.EntityState == EntityState.Added || 
				(DataRepository.Provider.EnableEntityTracking && 
				((DataRepository.Provider.CurrentLoadPolicy == Zennelix.Data.LoadPolicy.PreserveChanges && 
				c.EntityState == EntityState.Unchanged) ||
				(DataRepository.Provider.CurrentLoadPolicy == Zennelix.Data.LoadPolicy.DiscardChanges && 
				(c.EntityState == EntityState.Unchanged || c.EntityState == EntityState.Changed))))
				)
				{
				// Events stay suppressed while the columns are copied in, so property setters
				// raise nothing midway. They are turned back on only after AcceptChanges.
				c.SuppressEntityEvents = true;
					// UserID, UserType, UserName, Password, PasswordSalt, Balance, Mark,
					// LoginTimes, LastLoginDateTime, LoginState, Authentication and Enabled are
					// cast without a NULL check. A DBNull in any of them throws
					// InvalidCastException.
					c.UserID = (int)reader["UserID"];
					c.UserType = (int)reader["UserType"];
					c.UserName = (string)reader["UserName"];
					c.ServiceNumber = (reader.IsDBNull(reader.GetOrdinal("ServiceNumber"))) ? null : (string)reader["ServiceNumber"];
					c.ActualName = (reader.IsDBNull(reader.GetOrdinal("ActualName"))) ? null : (string)reader["ActualName"];
					c.NickName = (reader.IsDBNull(reader.GetOrdinal("NickName"))) ? null : (string)reader["NickName"];
					c.Gender = (reader.IsDBNull(reader.GetOrdinal("Gender"))) ? null : (System.Nullable<bool>)reader["Gender"];
					c.Password = (string)reader["Password"];
					c.PasswordSalt = (string)reader["PasswordSalt"];
					c.SecurityQuestion = (reader.IsDBNull(reader.GetOrdinal("SecurityQuestion"))) ? null : (string)reader["SecurityQuestion"];
					c.SecurityAnswer = (reader.IsDBNull(reader.GetOrdinal("SecurityAnswer"))) ? null : (string)reader["SecurityAnswer"];
					c.SecurityCode = (reader.IsDBNull(reader.GetOrdinal("SecurityCode"))) ? null : (string)reader["SecurityCode"];
					c.SecurityCodeValid = (reader.IsDBNull(reader.GetOrdinal("SecurityCodeValid"))) ? null : (System.Nullable<bool>)reader["SecurityCodeValid"];
					c.Email = (reader.IsDBNull(reader.GetOrdinal("Email"))) ? null : (string)reader["Email"];
					c.Mobile = (reader.IsDBNull(reader.GetOrdinal("Mobile"))) ? null : (string)reader["Mobile"];
					c.Phone = (reader.IsDBNull(reader.GetOrdinal("Phone"))) ? null : (string)reader["Phone"];
					c.HomePage = (reader.IsDBNull(reader.GetOrdinal("HomePage"))) ? null : (string)reader["HomePage"];
					c.Address = (reader.IsDBNull(reader.GetOrdinal("Address"))) ? null : (string)reader["Address"];
					c.PostCode = (reader.IsDBNull(reader.GetOrdinal("PostCode"))) ? null : (string)reader["PostCode"];
					c.CityCode = (reader.IsDBNull(reader.GetOrdinal("CityCode"))) ? null : (string)reader["CityCode"];
					c.Balance = (decimal)reader["Balance"];
					// The cast to float? works only when the provider returns a boxed float, which
					// is a REAL column. A double value would throw here.
					c.Proportion = (reader.IsDBNull(reader.GetOrdinal("Proportion"))) ? null : (System.Nullable<float>)reader["Proportion"];
					c.AccountBank = (reader.IsDBNull(reader.GetOrdinal("AccountBank"))) ? null : (string)reader["AccountBank"];
					c.AccountNumber = (reader.IsDBNull(reader.GetOrdinal("AccountNumber"))) ? null : (string)reader["AccountNumber"];
					c.Mark = (int)reader["Mark"];
					c.LoginTimes = (int)reader["LoginTimes"];
					c.LastLoginIpAddress = (reader.IsDBNull(reader.GetOrdinal("LastLoginIpAddress"))) ? null : (string)reader["LastLoginIpAddress"];
					c.LastLoginDateTime = (DateTime)reader["LastLoginDateTime"];
					c.LoginState = (byte)reader["LoginState"];
					c.Authentication = (bool)reader["Authentication"];
					c.Enabled = (bool)reader["Enabled"];
					c.LastUpdatedTime = (reader.IsDBNull(reader.GetOrdinal("LastUpdatedTime"))) ? null : (System.Nullable<DateTime>)reader["LastUpdatedTime"];
					c.CreateDatetime = (reader.IsDBNull(reader.GetOrdinal("CreateDatetime"))) ? null : (System.Nullable<DateTime>)reader["CreateDatetime"];
					// When the entity factory is off, enumKey is still null here, so the entity is
					// stored with a null tracking key.
					c.EntityTrackingKey = enumKey;
					// AcceptChanges marks the freshly read values as the baseline, so the entity
					// reads as Unchanged rather than Changed right after loading.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				#endregion

				// The row is added even when the guard above skipped the refresh, so the page
				// always has one entry per row read.
				rows.Add(c);
			}
			#endregion

			// Rows already in the passed-in collection are kept, because new rows are appended and
			// never replace them.
			return rows;
		}

		/// <summary>
		/// Refreshes the <see cref="User"/> object from the <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="reader">The IDataReader to read the data from.</param>
		/// <param name="entity">The Zennelix.Entities.User object to refresh.</param>
		public static void RefreshEntity(IDataReader reader, Zennelix.Entities.User entity)
		{
			// When the reader has no row, the entity is left as it was and AcceptChanges is not
			// called.
			if (!reader.Read())
				return;
			
			entity.UserID = (int)reader["UserID"];
			entity.UserType = (int)reader["UserType"];
			entity.UserName = (string)reader["UserName"];
			entity.ServiceNumber = (reader.IsDBNull(reader.GetOrdinal("ServiceNumber")))?null:(string)reader["ServiceNumber"];
			entity.ActualName = (reader.IsDBNull(reader.GetOrdinal("ActualName")))?null:(string)reader["ActualName"];
			entity.NickName = (reader.IsDBNull(reader.GetOrdinal("NickName")))?null:(string)reader["NickName"];
			entity.Gender = (reader.IsDBNull(reader.GetOrdinal("Gender")))?null:(System.Nullable<bool>)reader["Gender"];
			entity.Password = (string)reader["Password"];
			entity.PasswordSalt = (string)reader["PasswordSalt"];
			entity.SecurityQuestion = (reader.IsDBNull(reader.GetOrdinal("SecurityQuestion")))?null:(string)reader["SecurityQuestion"];
			entity.SecurityAnswer = (reader.IsDBNull(reader.GetOrdinal("SecurityAnswer")))?null:(string)reader["SecurityAnswer"];
			entity.SecurityCode = (reader.IsDBNull(reader.GetOrdinal("SecurityCode")))?null:(string)reader["SecurityCode"];
			entity.SecurityCodeValid = (reader.IsDBNull(reader.GetOrdinal("SecurityCodeValid")))?null:(System.Nullable<bool>)reader["SecurityCodeValid"];
			entity.Email = (reader.IsDBNull(reader.GetOrdinal("Email")))?null:(string)reader["Email"];
			entity.Mobile = (reader.IsDBNull(reader.GetOrdinal("Mobile")))?null:(string)reader["Mobile"];
			entity.Phone = (reader.IsDBNull(reader.GetOrdinal("Phone")))?null:(string)reader["Phone"];
			entity.HomePage = (reader.IsDBNull(reader.GetOrdinal("HomePage")))?null:(string)reader["HomePage"];
			entity.Address = (reader.IsDBNull(reader.GetOrdinal("Address")))?null:(string)reader["Address"];
			entity.PostCode = (reader.IsDBNull(reader.GetOrdinal("PostCode")))?null:(string)reader["PostCode"];
			entity.CityCode = (reader.IsDBNull(reader.GetOrdinal("CityCode")))?null:(string)reader["CityCode"];
			entity.Balance = (decimal)reader["Balance"];
			entity.Proportion = (reader.IsDBNull(reader.GetOrdinal("Proportion")))?null:(System.Nullable<float>)reader["Proportion"];
			entity.AccountBank = (reader.IsDBNull(reader.GetOrdinal("AccountBank")))?null:(string)reader["AccountBank"];
			entity.AccountNumber = (reader.IsDBNull(reader.GetOrdinal("AccountNumber")))?null:(string)reader["AccountNumber"];
			entity.Mark = (int)reader["Mark"];
			entity.LoginTimes = (int)reader["LoginTimes"];
			entity.LastLoginIpAddress = (reader.IsDBNull(reader.GetOrdinal("LastLoginIpAddress")))?null:(string)reader["LastLoginIpAddress"];
			entity.LastLoginDateTime = (DateTime)reader["LastLoginDateTime"];
			entity.LoginState = (byte)reader["LoginState"];
			entity.Authentication = (bool)reader["Authentication"];
			entity.Enabled = (bool)reader["Enabled"];
			entity.LastUpdatedTime = (reader.IsDBNull(reader.GetOrdinal("LastUpdatedTime")))?null:(System.Nullable<DateTime>)reader["LastUpdatedTime"];
			entity.CreateDatetime = (reader.IsDBNull(reader.GetOrdinal("CreateDatetime")))?null:(System.Nullable<DateTime>)reader["CreateDatetime"];
			// Unlike Fill, this refresh does not suppress entity events and does not set
			// EntityTrackingKey.
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="User"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">The DataSet to read the data from.</param>
		/// <param name="entity">The Zennelix.Entities.User object to refresh.</param>
		public static void RefreshEntity(DataSet dataSet, Zennelix.Entities.User entity)
		{
			// This reads only the first row of the first table. An empty DataSet throws
			// IndexOutOfRangeException before any field is touched.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			entity.UserID = (int)dataRow["UserID"];
			entity.UserType = (int)dataRow["UserType"];
			entity.UserName = (string)dataRow["UserName"];
			// Nullable columns are tested with Convert.IsDBNull on the cell value, because a
			// DataRow has no IsDBNull-by-ordinal call like the reader.
			entity.ServiceNumber = (Convert.IsDBNull(dataRow["ServiceNumber"]))?null:(string)dataRow["ServiceNumber"];
			entity.ActualName = (Convert.IsDBNull(dataRow["ActualName"]))?null:(string)dataRow["ActualName"];
			entity.NickName = (Convert.IsDBNull(dataRow["NickName"]))?null:(string)dataRow["NickName"];
			entity.Gender = (Convert.IsDBNull(dataRow["Gender"]))?null:(System.Nullable<bool>)dataRow["Gender"];
			entity.Password = (string)dataRow["Password"];
			entity.PasswordSalt = (string)dataRow["PasswordSalt"];
			entity.SecurityQuestion = (Convert.IsDBNull(dataRow["SecurityQuestion"]))?null:(string)dataRow["SecurityQuestion"];
			entity.SecurityAnswer = (Convert.IsDBNull(dataRow["SecurityAnswer"]))?null:(string)dataRow["SecurityAnswer"];
			entity.SecurityCode = (Convert.IsDBNull(dataRow["SecurityCode"]))?null:(string)dataRow["SecurityCode"];
			entity.SecurityCodeValid = (Convert.IsDBNull(dataRow["SecurityCodeValid"]))?null:(System.Nullable<bool>)dataRow["SecurityCodeValid"];
			entity.Email = (Convert.IsDBNull(dataRow["Email"]))?null:(string)dataRow["Email"];
			entity.Mobile = (Convert.IsDBNull(dataRow["Mobile"]))?null:(string)dataRow["Mobile"];
			entity.Phone = (Convert.IsDBNull(dataRow["Phone"]))?null:(string)dataRow["Phone"];
			entity.HomePage = (Convert.IsDBNull(dataRow["HomePage"]))?null:(string)dataRow["HomePage"];
			entity.Address = (Convert.IsDBNull(dataRow["Address"]))?null:(string)dataRow["Address"];
			entity.PostCode = (Convert.IsDBNull(dataRow["PostCode"]))?null:(string)dataRow["PostCode"];
			entity.CityCode = (Convert.IsDBNull(dataRow["CityCode"]))?null:(string)dataRow["CityCode"];
			entity.Balance = (decimal)dataRow["Balance"];
			entity.Proportion = (Convert.IsDBNull(dataRow["Proportion"]))?null:(System.Nullable<float>)dataRow["Proportion"];
			entity.AccountBank = (Convert.IsDBNull(dataRow["AccountBank"]))?null:(string)dataRow["AccountBank"];
			entity.AccountNumber = (Convert.IsDBNull(dataRow["AccountNumber"]))?null:(string)dataRow["AccountNumber"];
			entity.Mark = (int)dataRow["Mark"];
			entity.LoginTimes = (int)dataRow["LoginTimes"];
			entity.LastLoginIpAddress = (Convert.IsDBNull(dataRow["LastLoginIpAddress"]))?null:(string)dataRow["LastLoginIpAddress"];
			entity.LastLoginDateTime = (DateTime)dataRow["LastLoginDateTime"];
			entity.LoginState = (byte)dataRow["LoginState"];
			entity.Authentication = (bool)dataRow["Authentication"];
			entity.Enabled = (bool)dataRow["Enabled"];
			entity.LastUpdatedTime = (Convert.IsDBNull(dataRow["LastUpdatedTime"]))?null:(System.Nullable<DateTime>)dataRow["LastUpdatedTime"];
			entity.CreateDatetime = (Convert.IsDBNull(dataRow["CreateDatetime"]))?null:(System.Nullable<DateTime>)dataRow["CreateDatetime"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the child items that are loaded/associated with 
		/// the Zennelix.Entities.User object. 
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.User"/> object to load.</param>
		/// <param name="deep">Boolean. Set to TRUE to deep load the child items.</param>
		/// <param name="deepLoadType">DeepLoad Type [Includes,Excludes, Exhaustive]</param>
		/// <param name="childTypes">Type array of child items to Load</param>
		/// <param name="innerList">A <see cref="DeepSession"/> instance. Hashtable of TEntity Type Object and List of visited objects representing 
        /// the deep loaded object graph so far. If deep boolean is false, this hashtable is not traversed. 
		/// If deep boolean is set to true, only objects that are not already in the hashtable are loaded. 
		/// The hashtable keeps track of all the visited objects of a certain type. It 
		/// prevents the object graph from looping infinitely when there are circular references.</param>
		internal override void DeepLoad(TransactionManager transactionManager, Zennelix.Entities.User entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity is a no-op, so callers can pass an unloaded reference.
			if (entity == null)
				return;

			// No child loaders are registered for User, so this loop has nothing to run.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			deepHandles = null;
		}		
		#endregion
		
		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entire object graph of the Zennelix.Entities.User object with criteria based of a Entity property 
		/// array that you want to load starting with the current Zennelix.Entities.User object.
		/// </summary>
		/// <remarks>
		/// 	Save the entire object graph of the Zennelix.Entities.User (hierarchy as defined in the Generated Layer)
		///     When using SaveAll methods, the entire child collection (i.e. Reminders) 
		/// 	will be deleted in the database and completely re-added/re-created and needs to re-inserted correctly.
		/// 	Deep Save the collection based on the PropertyCollection array where the shortname for the TEntity type User and is the list to save
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="Zennelix.Entities.User"/> object to save.</param>
		/// <param name="deepSaveType">Deep Type [Includes,Excludes, Exhaustive]</param>
		/// <param name="childTypes">Type array of child items to save</param>
		/// <param name="innerList">A Collection of child types to control looping into child items.</param>
		/// <returns>Returns true if save succeeded</returns>
		internal override bool DeepSave(TransactionManager transactionManager, Zennelix.Entities.User entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			// A null entity returns false without saving anything.
			if (entity == null)
				return false;

			// Save the top level first
			// no need to update the IService_User
			// but call save to commit child items
			Save(transactionManager, entity);
	
			// Save the one level deeper
			// This works only with TList<T> Collections
			Dictionary<Delegate, object> chainedDelegateList = new Dictionary<Delegate, object>();

			// No child collections are registered here, so only the top-level Save above takes
			// effect and the method returns true.
			foreach (KeyValuePair<Delegate, object> kvp in chainedDelegateList)
			{
				kvp.Key.DynamicInvoke((object[])kvp.Value);
			}
			chainedDelegateList = null;

			return true;
		}		
		#endregion	

		/// <summary>
		///	Initializes a new instance of the <see cref="UserProviderBaseCore"/> class.
		/// </summary>
		protected UserProviderBaseCore() : base()
		{
		}
	} // end class
	
	#region UserProviderBase
	/// <summary>
	///	Initializes a new instance of the <see cref="UserProviderBase"/> class.
	/// </summary>
	public abstract class UserProviderBase : UserProviderBaseCore
	{
		/// <summary>
		///	Initializes a new instance of the <see cref="UserProviderBase"/> class.
		/// </summary>
		protected UserProviderBase()
		{
		}
	} // end class
	#endregion
} // end namespace
