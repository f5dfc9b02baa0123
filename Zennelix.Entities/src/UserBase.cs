/*
 * Holds one row of the User table as a change-tracked, data-bindable entity. Every property setter
 * follows the same sequence: skip if the value is unchanged, raise ColumnChanging with the old
 * value, store the value in entityData, mark the entity Changed, then raise ColumnChanged and
 * PropertyChanged. IEditableObject support keeps a cloned backup between BeginEdit and EndEdit or
 * CancelEdit. AcceptChanges keeps a second clone, _originalData, which IsPropertyChanged,
 * HasDataChanged and CancelChanges compare against or restore from. Tracking by EntityManager uses
 * a cached "User|id" key, and the parent TList is told about committed column changes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Globalization;


using Zennelix.Entities.Validation;

namespace Zennelix.Entities
{
	/// <summary>
	/// This class is the base class for the User class.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	[Serializable]
	public abstract class UserBase : EntityBase, IEntityId<UserKey>, IEntity, IComparable, ICloneable, IEditableObject, IComponent, INotifyPropertyChanged
	{
	
		#region Variable Declarations
		// Entity column data
		private UserEntityData entityData;
		/// <summary>
		/// Snapshot of the column values taken by AcceptChanges and replaced on each later call. It
		/// stays null until AcceptChanges first runs, so IsPropertyChanged and HasDataChanged,
		/// which read it without a null check, need AcceptChanges to have been called first.
		/// </summary>
		private UserEntityData _originalData;

		// This backup copy is used for handling cancel edit operations 
		private UserEntityData backupData;
		
		// Key used for entity tracking
		private string entityTrackingKey;
		
		// The parent list (if any) this object is contained in
		[NonSerialized]
		private TList<User> parentCollection;
		
		// Used to keep track of whether or not we're inside a transaction
		private bool inTxn = false;

		// Event handler delegate for the ColumnChanging event
		[field:NonSerialized]
		public event Zennelix.Entities.UserEventHandler ColumnChanging;
		// Event handler delegate for the ColumnChanged event
		[field:NonSerialized]
		public event Zennelix.Entities.UserEventHandler ColumnChanged;
		
		#endregion "Variable Declarations" 
			
		#region Constructors
		
		// Default constructor
		public UserBase ()
		{
			// A new UserEntityData starts from its field defaults: zero numbers, empty UserName,
			// Password and PasswordSalt, null for the other strings and nullables, and
			// DateTime.MinValue for LastLoginDateTime.
			this.entityData = new UserEntityData();
			// A null backup means no BeginEdit is in progress. CancelEdit only restores it while
			// inTxn is set.
			this.backupData = null;
		}

		/// <summary>
		/// Fills every column except UserID, which stays 0. The values go through the public
		/// setters rather than straight into entityData, so change events, state changes and
		/// PropertyChanged can fire during construction.
		/// </summary>
		public UserBase(int userUserType, string userUserName, string userServiceNumber, string userActualName, string userNickName, Nullable<bool> userGender, string userPassword, string userPasswordSalt, string userSecurityQuestion, string userSecurityAnswer, string userSecurityCode, Nullable<bool> userSecurityCodeValid, string userEmail, string userMobile, string userPhone, string userHomePage, string userAddress, string userPostCode, string userCityCode, decimal userBalance, Nullable<float> userProportion, string userAccountBank, string userAccountNumber, int userMark, int userLoginTimes, string userLastLoginIpAddress, DateTime userLastLoginDateTime, byte userLoginState, bool userAuthentication, bool userEnabled, Nullable<DateTime> userLastUpdatedTime, Nullable<DateTime> userCreateDatetime)
		{
			// The data holder must exist before the first setter runs, because each setter reads
			// entityData to compare the old value with the new one. Without it the first
			// assignment would throw NullReferenceException.
			this.entityData = new UserEntityData();
			this.backupData = null;
			// An argument equal to the field default hits the setter's early return and raises
			// nothing. For example, userMark = 0 or userUserName = "" leave Mark and UserName
			// untouched and silent, while userMark = 5 raises both column events for Mark.
			this.UserType = userUserType;
			this.UserName = userUserName;
			this.ServiceNumber = userServiceNumber;
			this.ActualName = userActualName;
			this.NickName = userNickName;
			this.Gender = userGender;
			this.Password = userPassword;
			this.PasswordSalt = userPasswordSalt;
			this.SecurityQuestion = userSecurityQuestion;
			this.SecurityAnswer = userSecurityAnswer;
			this.SecurityCode = userSecurityCode;
			this.SecurityCodeValid = userSecurityCodeValid;
			this.Email = userEmail;
			this.Mobile = userMobile;
			this.Phone = userPhone;
			this.HomePage = userHomePage;
			this.Address = userAddress;
			this.PostCode = userPostCode;
			this.CityCode = userCityCode;
			this.Balance = userBalance;
			this.Proportion = userProportion;
			this.AccountBank = userAccountBank;
			this.AccountNumber = userAccountNumber;
			this.Mark = userMark;
			this.LoginTimes = userLoginTimes;
			this.LastLoginIpAddress = userLastLoginIpAddress;
			this.LastLoginDateTime = userLastLoginDateTime;
			this.LoginState = userLoginState;
			this.Authentication = userAuthentication;
			this.Enabled = userEnabled;
			this.LastUpdatedTime = userLastUpdatedTime;
			this.CreateDatetime = userCreateDatetime;
		}
		
		/// <summary>
		/// Static factory that builds a User through its parameterless constructor and assigns the
		/// same columns as the full constructor, also leaving UserID at 0. It returns the concrete
		/// User type instead of an abstract base.
		/// </summary>
		public static User CreateUser(int userUserType, string userUserName, string userServiceNumber, string userActualName, string userNickName, Nullable<bool> userGender, string userPassword, string userPasswordSalt, string userSecurityQuestion, string userSecurityAnswer, string userSecurityCode, Nullable<bool> userSecurityCodeValid, string userEmail, string userMobile, string userPhone, string userHomePage, string userAddress, string userPostCode, string userCityCode, decimal userBalance, Nullable<float> userProportion, string userAccountBank, string userAccountNumber, int userMark, int userLoginTimes, string userLastLoginIpAddress, DateTime userLastLoginDateTime, byte userLoginState, bool userAuthentication, bool userEnabled, Nullable<DateTime> userLastUpdatedTime, Nullable<DateTime> userCreateDatetime)
		{
			// Assigning through the new instance's setters means any state change those setters
			// make happens on the returned object. No AcceptChanges is called, so _originalData
			// stays null until the caller commits.
			User newUser = new User();
			newUser.UserType = userUserType;
			newUser.UserName = userUserName;
			newUser.ServiceNumber = userServiceNumber;
			newUser.ActualName = userActualName;
			newUser.NickName = userNickName;
			newUser.Gender = userGender;
			newUser.Password = userPassword;
			newUser.PasswordSalt = userPasswordSalt;
			newUser.SecurityQuestion = userSecurityQuestion;
			newUser.SecurityAnswer = userSecurityAnswer;
			newUser.SecurityCode = userSecurityCode;
			newUser.SecurityCodeValid = userSecurityCodeValid;
			newUser.Email = userEmail;
			newUser.Mobile = userMobile;
			newUser.Phone = userPhone;
			newUser.HomePage = userHomePage;
			newUser.Address = userAddress;
			newUser.PostCode = userPostCode;
			newUser.CityCode = userCityCode;
			newUser.Balance = userBalance;
			newUser.Proportion = userProportion;
			newUser.AccountBank = userAccountBank;
			newUser.AccountNumber = userAccountNumber;
			newUser.Mark = userMark;
			newUser.LoginTimes = userLoginTimes;
			newUser.LastLoginIpAddress = userLastLoginIpAddress;
			newUser.LastLoginDateTime = userLastLoginDateTime;
			newUser.LoginState = userLoginState;
			newUser.Authentication = userAuthentication;
			newUser.Enabled = userEnabled;
			newUser.LastUpdatedTime = userLastUpdatedTime;
			newUser.CreateDatetime = userCreateDatetime;
			return newUser;
		}
		#endregion "Constructors" 
		
		#region Methods	
	
		// Save event values to event arg and raise event
		public void OnColumnChanging(UserColumn column)
		{
			// Shorthand for the two-argument overload with a null value, so subscribers see only
			// which column is about to change.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Shorthand for OnColumnChanged with a null value. This still reaches OnEntityChanged
		/// unless events are suppressed.
		/// </summary>
		public void OnColumnChanged(UserColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called by every setter before the field is overwritten, with the old value. The tracking
		/// check below therefore runs for any column, not only UserID.
		/// </summary>
		public void OnColumnChanging(UserColumn column, object value)
		{
			// If we're tracking this entity, and
			// we're not already in edit mode, check
			// to see if we need to stop tracking this 
			// entity due to primary key change
			if (this.IsEntityTracked 
				&& this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
			{	
				// Only a tracked entity that is not Added loses tracking here, and only while
				// EntityManager.TrackChangedEntities is false. This step runs even when
				// SuppressEntityEvents is set, because it sits outside the suppression check.
				EntityManager.StopTracking(this.EntityTrackingKey);
			}
			
			// With events suppressed, no ColumnChanging subscriber hears about the change, but the
			// setter still stores the value and updates EntityState.
			if(!this.SuppressEntityEvents)
			{
				// The delegate is read into a local once, so a subscriber removed between the null
				// check and the call cannot leave a null delegate to be invoked.
				UserEventHandler handler = ColumnChanging;
				if(handler != null)
					handler(this, new UserEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Called by every setter after the field is stored, with the new value. It notifies
		/// ColumnChanged subscribers and then the parent list through OnEntityChanged.
		/// </summary>
		public void OnColumnChanged(UserColumn column, object value)
		{
			if(!this.SuppressEntityEvents)
			{
				UserEventHandler handler = ColumnChanged;
				if(handler != null)
					handler(this, new UserEventArgs(column, value));

				// Reached only when events are not suppressed. OnEntityChanged adds its own checks
				// for an open edit and a missing parent list.
				OnEntityChanged();
			}
		} 
		#endregion "Methods"

		#region Properties

		/// <summary>
		/// DataObjectField(true, true, false) marks UserID as the primary key, an identity column
		/// and not nullable. That is why the constructors and CreateUser never take it as an
		/// argument.
		/// </summary>
		[Description(""), ReadOnly(false), DataObjectField(true, true, false), Bindable(BindableSupport.Yes)]
		public virtual int UserID
		{
			get { return this.entityData.UserID; }
			set
			{
				// Setting the current value again returns at once. No events fire, EntityState
				// stays the same and EntityId is left alone.
				if (this.entityData.UserID == value)
					return;

				// The old value is passed here, before the assignment, so ColumnChanging
				// subscribers can still see what is being replaced.
				OnColumnChanging(UserColumn.UserID, this.entityData.UserID);
				this.entityData.UserID = value;
				// Keeps the key object in step with the column. Reading EntityId creates a UserKey
				// for this entity the first time, so this line never sees a null key.
				this.EntityId.UserID = value;
				// Only Unchanged moves to Changed. Any other state, such as Added, is left as it
				// is, so a new row stays Added however many columns are set before it is saved.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				// By now the field holds the new value, so ColumnChanged receives the value just
				// stored.
				OnColumnChanged(UserColumn.UserID, this.entityData.UserID);
				// Raised after the column events so that bound controls refresh after subscribers
				// have reacted to ColumnChanged.
				OnPropertyChanged("UserID");
			}
		}

		/// <summary>
		/// Same setter sequence as UserID, without the EntityId update, because this column is not
		/// part of the key.
		/// </summary>
		[Description(""), DataObjectField(false, false, false), Bindable(BindableSupport.Yes)]
		public virtual int UserType
		{
			get { return this.entityData.UserType; }
			set
			{
				if (this.entityData.UserType == value)
					return;

				OnColumnChanging(UserColumn.UserType, this.entityData.UserType);
				this.entityData.UserType = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.UserType, this.entityData.UserType);
				OnPropertyChanged("UserType");
			}
		}

		/// <summary>
		/// The fourth DataObjectField argument is the column length, 255 here. The third argument
		/// is false (not nullable), which matches the NotNull and StringMaxLength rules added for
		/// UserName in AddValidationRules.
		/// </summary>
		[Description(""), DataObjectField(false, false, false, 255), Bindable(BindableSupport.Yes)]
		public virtual string UserName
		{
			get { return this.entityData.UserName; }
			set
			{
				// String == compares contents, not references, so assigning an equal string built
				// elsewhere is still treated as no change.
				if (this.entityData.UserName == value)
					return;

				OnColumnChanging(UserColumn.UserName, this.entityData.UserName);
				this.entityData.UserName = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.UserName, this.entityData.UserName);
				OnPropertyChanged("UserName");
			}
		}

		/// <summary>
		/// ServiceNumber is nullable with a 20-character limit. The setter itself accepts any
		/// length; the limit is only checked by the StringMaxLength rule in AddValidationRules.
		/// </summary>
		[Description(""), DataObjectField(false, false, true, 20), Bindable(BindableSupport.Yes)]
		public virtual string ServiceNumber
		{
			get { return this.entityData.ServiceNumber; }
			set
			{
				if (this.entityData.ServiceNumber == value)
					return;

				OnColumnChanging(UserColumn.ServiceNumber, this.entityData.ServiceNumber);
				this.entityData.ServiceNumber = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.ServiceNumber, this.entityData.ServiceNumber);
				OnPropertyChanged("ServiceNumber");
			}
		}

		[Description(""), DataObjectField(false, false, true, 50), Bindable(BindableSupport.Yes)]
		public virtual string ActualName
		{
			get { return this.entityData.ActualName; }
			set
			{
				if (this.entityData.ActualName == value)
					return;

				OnColumnChanging(UserColumn.ActualName, this.entityData.ActualName);
				this.entityData.ActualName = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.ActualName, this.entityData.ActualName);
				OnPropertyChanged("ActualName");
			}
		}

		[Description(""), DataObjectField(false, false, true, 255), Bindable(BindableSupport.Yes)]
		public virtual string NickName
		{
			get { return this.entityData.NickName; }
			set
			{
				if (this.entityData.NickName == value)
					return;

				OnColumnChanging(UserColumn.NickName, this.entityData.NickName);
				this.entityData.NickName = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.NickName, this.entityData.NickName);
				OnPropertyChanged("NickName");
			}
		}

		/// <summary>
		/// Nullable&lt;bool&gt; equality treats two nulls as equal and null as different from
		/// false. So null to false raises the events, while null to null does not.
		/// </summary>
		[Description(""), DataObjectField(false, false, true), Bindable(BindableSupport.Yes)]
		public virtual Nullable<bool> Gender
		{
			get { return this.entityData.Gender; }
			set
			{
				if (this.entityData.Gender == value)
					return;

				OnColumnChanging(UserColumn.Gender, this.entityData.Gender);
				this.entityData.Gender = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Gender, this.entityData.Gender);
				OnPropertyChanged("Gender");
			}
		}

		/// <summary>
		/// The setter stores whatever string it is given, unchanged. NotNull and the 255 limit are
		/// only enforced by the validation rules.
		/// </summary>
		[Description(""), DataObjectField(false, false, false, 255), Bindable(BindableSupport.Yes)]
		public virtual string Password
		{
			get { return this.entityData.Password; }
			set
			{
				if (this.entityData.Password == value)
					return;

				OnColumnChanging(UserColumn.Password, this.entityData.Password);
				this.entityData.Password = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Password, this.entityData.Password);
				OnPropertyChanged("Password");
			}
		}

		[Description(""), DataObjectField(false, false, false, 20), Bindable(BindableSupport.Yes)]
		public virtual string PasswordSalt
		{
			get { return this.entityData.PasswordSalt; }
			set
			{
				if (this.entityData.PasswordSalt == value)
					return;

				OnColumnChanging(UserColumn.PasswordSalt, this.entityData.PasswordSalt);
				this.entityData.PasswordSalt = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.PasswordSalt, this.entityData.PasswordSalt);
				OnPropertyChanged("PasswordSalt");
			}
		}

		[Description(""), DataObjectField(false, false, true, 255), Bindable(BindableSupport.Yes)]
		public virtual string SecurityQuestion
		{
			get { return this.entityData.SecurityQuestion; }
			set
			{
				if (this.entityData.SecurityQuestion == value)
					return;

				OnColumnChanging(UserColumn.SecurityQuestion, this.entityData.SecurityQuestion);
				this.entityData.SecurityQuestion = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.SecurityQuestion, this.entityData.SecurityQuestion);
				OnPropertyChanged("SecurityQuestion");
			}
		}

		[Description(""), DataObjectField(false, false, true, 255), Bindable(BindableSupport.Yes)]
		public virtual string SecurityAnswer
		{
			get { return this.entityData.SecurityAnswer; }
			set
			{
				if (this.entityData.SecurityAnswer == value)
					return;

				OnColumnChanging(UserColumn.SecurityAnswer, this.entityData.SecurityAnswer);
				this.entityData.SecurityAnswer = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.SecurityAnswer, this.entityData.SecurityAnswer);
				OnPropertyChanged("SecurityAnswer");
			}
		}

		[Description(""), DataObjectField(false, false, true, 50), Bindable(BindableSupport.Yes)]
		public virtual string SecurityCode
		{
			get { return this.entityData.SecurityCode; }
			set
			{
				if (this.entityData.SecurityCode == value)
					return;

				OnColumnChanging(UserColumn.SecurityCode, this.entityData.SecurityCode);
				this.entityData.SecurityCode = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.SecurityCode, this.entityData.SecurityCode);
				OnPropertyChanged("SecurityCode");
			}
		}

		[Description(""), DataObjectField(false, false, true), Bindable(BindableSupport.Yes)]
		public virtual Nullable<bool> SecurityCodeValid
		{
			get { return this.entityData.SecurityCodeValid; }
			set
			{
				if (this.entityData.SecurityCodeValid == value)
					return;

				OnColumnChanging(UserColumn.SecurityCodeValid, this.entityData.SecurityCodeValid);
				this.entityData.SecurityCodeValid = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.SecurityCodeValid, this.entityData.SecurityCodeValid);
				OnPropertyChanged("SecurityCodeValid");
			}
		}

		[Description(""), DataObjectField(false, false, true, 255), Bindable(BindableSupport.Yes)]
		public virtual string Email
		{
			get { return this.entityData.Email; }
			set
			{
				if (this.entityData.Email == value)
					return;

				OnColumnChanging(UserColumn.Email, this.entityData.Email);
				this.entityData.Email = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Email, this.entityData.Email);
				OnPropertyChanged("Email");
			}
		}

		[Description(""), DataObjectField(false, false, true, 255), Bindable(BindableSupport.Yes)]
		public virtual string Mobile
		{
			get { return this.entityData.Mobile; }
			set
			{
				if (this.entityData.Mobile == value)
					return;

				OnColumnChanging(UserColumn.Mobile, this.entityData.Mobile);
				this.entityData.Mobile = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Mobile, this.entityData.Mobile);
				OnPropertyChanged("Mobile");
			}
		}

		[Description(""), DataObjectField(false, false, true, 255), Bindable(BindableSupport.Yes)]
		public virtual string Phone
		{
			get { return this.entityData.Phone; }
			set
			{
				if (this.entityData.Phone == value)
					return;

				OnColumnChanging(UserColumn.Phone, this.entityData.Phone);
				this.entityData.Phone = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Phone, this.entityData.Phone);
				OnPropertyChanged("Phone");
			}
		}

		[Description(""), DataObjectField(false, false, true, 100), Bindable(BindableSupport.Yes)]
		public virtual string HomePage
		{
			get { return this.entityData.HomePage; }
			set
			{
				if (this.entityData.HomePage == value)
					return;

				OnColumnChanging(UserColumn.HomePage, this.entityData.HomePage);
				this.entityData.HomePage = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.HomePage, this.entityData.HomePage);
				OnPropertyChanged("HomePage");
			}
		}

		[Description(""), DataObjectField(false, false, true, 255), Bindable(BindableSupport.Yes)]
		public virtual string Address
		{
			get { return this.entityData.Address; }
			set
			{
				if (this.entityData.Address == value)
					return;

				OnColumnChanging(UserColumn.Address, this.entityData.Address);
				this.entityData.Address = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Address, this.entityData.Address);
				OnPropertyChanged("Address");
			}
		}

		[Description(""), DataObjectField(false, false, true, 50), Bindable(BindableSupport.Yes)]
		public virtual string PostCode
		{
			get { return this.entityData.PostCode; }
			set
			{
				if (this.entityData.PostCode == value)
					return;

				OnColumnChanging(UserColumn.PostCode, this.entityData.PostCode);
				this.entityData.PostCode = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.PostCode, this.entityData.PostCode);
				OnPropertyChanged("PostCode");
			}
		}

		[Description(""), DataObjectField(false, false, true, 50), Bindable(BindableSupport.Yes)]
		public virtual string CityCode
		{
			get { return this.entityData.CityCode; }
			set
			{
				if (this.entityData.CityCode == value)
					return;

				OnColumnChanging(UserColumn.CityCode, this.entityData.CityCode);
				this.entityData.CityCode = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.CityCode, this.entityData.CityCode);
				OnPropertyChanged("CityCode");
			}
		}

		/// <summary>
		/// Decimal == compares numeric value, so changing 10.0 to 10.00 counts as no change and
		/// raises nothing, even though the scale differs.
		/// </summary>
		[Description(""), DataObjectField(false, false, false), Bindable(BindableSupport.Yes)]
		public virtual decimal Balance
		{
			get { return this.entityData.Balance; }
			set
			{
				if (this.entityData.Balance == value)
					return;

				OnColumnChanging(UserColumn.Balance, this.entityData.Balance);
				this.entityData.Balance = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Balance, this.entityData.Balance);
				OnPropertyChanged("Balance");
			}
		}

		/// <summary>
		/// Nullable&lt;float&gt; uses float equality once both values are present. A null compared
		/// with 0f is a change.
		/// </summary>
		[Description(""), DataObjectField(false, false, true), Bindable(BindableSupport.Yes)]
		public virtual Nullable<float> Proportion
		{
			get { return this.entityData.Proportion; }
			set
			{
				if (this.entityData.Proportion == value)
					return;

				OnColumnChanging(UserColumn.Proportion, this.entityData.Proportion);
				this.entityData.Proportion = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Proportion, this.entityData.Proportion);
				OnPropertyChanged("Proportion");
			}
		}

		[Description(""), DataObjectField(false, false, true, 100), Bindable(BindableSupport.Yes)]
		public virtual string AccountBank
		{
			get { return this.entityData.AccountBank; }
			set
			{
				if (this.entityData.AccountBank == value)
					return;

				OnColumnChanging(UserColumn.AccountBank, this.entityData.AccountBank);
				this.entityData.AccountBank = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.AccountBank, this.entityData.AccountBank);
				OnPropertyChanged("AccountBank");
			}
		}

		[Description(""), DataObjectField(false, false, true, 50), Bindable(BindableSupport.Yes)]
		public virtual string AccountNumber
		{
			get { return this.entityData.AccountNumber; }
			set
			{
				if (this.entityData.AccountNumber == value)
					return;

				OnColumnChanging(UserColumn.AccountNumber, this.entityData.AccountNumber);
				this.entityData.AccountNumber = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.AccountNumber, this.entityData.AccountNumber);
				OnPropertyChanged("AccountNumber");
			}
		}

		/// <summary>
		/// Plain int column that is not nullable. A new entity holds 0 until a value is set.
		/// </summary>
		[Description(""), DataObjectField(false, false, false), Bindable(BindableSupport.Yes)]
		public virtual int Mark
		{
			get { return this.entityData.Mark; }
			set
			{
				if (this.entityData.Mark == value)
					return;

				OnColumnChanging(UserColumn.Mark, this.entityData.Mark);
				this.entityData.Mark = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Mark, this.entityData.Mark);
				OnPropertyChanged("Mark");
			}
		}

		[Description(""), DataObjectField(false, false, false), Bindable(BindableSupport.Yes)]
		public virtual int LoginTimes
		{
			get { return this.entityData.LoginTimes; }
			set
			{
				if (this.entityData.LoginTimes == value)
					return;

				OnColumnChanging(UserColumn.LoginTimes, this.entityData.LoginTimes);
				this.entityData.LoginTimes = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.LoginTimes, this.entityData.LoginTimes);
				OnPropertyChanged("LoginTimes");
			}
		}

		[Description(""), DataObjectField(false, false, true, 15), Bindable(BindableSupport.Yes)]
		public virtual string LastLoginIpAddress
		{
			get { return this.entityData.LastLoginIpAddress; }
			set
			{
				if (this.entityData.LastLoginIpAddress == value)
					return;

				OnColumnChanging(UserColumn.LastLoginIpAddress, this.entityData.LastLoginIpAddress);
				this.entityData.LastLoginIpAddress = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.LastLoginIpAddress, this.entityData.LastLoginIpAddress);
				OnPropertyChanged("LastLoginIpAddress");
			}
		}

		/// <summary>
		/// Not nullable, so a new entity holds DateTime.MinValue. DateTime == compares ticks only,
		/// so two values that differ only in Kind count as equal and raise no change.
		/// </summary>
		[Description(""), DataObjectField(false, false, false), Bindable(BindableSupport.Yes)]
		public virtual DateTime LastLoginDateTime
		{
			get { return this.entityData.LastLoginDateTime; }
			set
			{
				if (this.entityData.LastLoginDateTime == value)
					return;

				OnColumnChanging(UserColumn.LastLoginDateTime, this.entityData.LastLoginDateTime);
				this.entityData.LastLoginDateTime = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.LastLoginDateTime, this.entityData.LastLoginDateTime);
				OnPropertyChanged("LastLoginDateTime");
			}
		}

		/// <summary>
		/// Stored as a byte. The setter accepts every byte value from 0 to 255 and does not check
		/// it against any fixed set.
		/// </summary>
		[Description("0:离线 1:在线 2:隐身"), DataObjectField(false, false, false), Bindable(BindableSupport.Yes)]
		public virtual byte LoginState
		{
			get { return this.entityData.LoginState; }
			set
			{
				if (this.entityData.LoginState == value)
					return;

				OnColumnChanging(UserColumn.LoginState, this.entityData.LoginState);
				this.entityData.LoginState = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.LoginState, this.entityData.LoginState);
				OnPropertyChanged("LoginState");
			}
		}

		[Description(""), DataObjectField(false, false, false), Bindable(BindableSupport.Yes)]
		public virtual bool Authentication
		{
			get { return this.entityData.Authentication; }
			set
			{
				if (this.entityData.Authentication == value)
					return;

				OnColumnChanging(UserColumn.Authentication, this.entityData.Authentication);
				this.entityData.Authentication = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Authentication, this.entityData.Authentication);
				OnPropertyChanged("Authentication");
			}
		}

		[Description(""), DataObjectField(false, false, false), Bindable(BindableSupport.Yes)]
		public virtual bool Enabled
		{
			get { return this.entityData.Enabled; }
			set
			{
				if (this.entityData.Enabled == value)
					return;

				OnColumnChanging(UserColumn.Enabled, this.entityData.Enabled);
				this.entityData.Enabled = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.Enabled, this.entityData.Enabled);
				OnPropertyChanged("Enabled");
			}
		}

		/// <summary>
		/// No setter in this class updates this column when other columns change. It changes only
		/// when it is assigned directly.
		/// </summary>
		[Description(""), DataObjectField(false, false, true), Bindable(BindableSupport.Yes)]
		public virtual Nullable<DateTime> LastUpdatedTime
		{
			get { return this.entityData.LastUpdatedTime; }
			set
			{
				if (this.entityData.LastUpdatedTime == value)
					return;

				OnColumnChanging(UserColumn.LastUpdatedTime, this.entityData.LastUpdatedTime);
				this.entityData.LastUpdatedTime = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.LastUpdatedTime, this.entityData.LastUpdatedTime);
				OnPropertyChanged("LastUpdatedTime");
			}
		}

		[Description(""), DataObjectField(false, false, true), Bindable(BindableSupport.Yes)]
		public virtual Nullable<DateTime> CreateDatetime
		{
			get { return this.entityData.CreateDatetime; }
			set
			{
				if (this.entityData.CreateDatetime == value)
					return;

				OnColumnChanging(UserColumn.CreateDatetime, this.entityData.CreateDatetime);
				this.entityData.CreateDatetime = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(UserColumn.CreateDatetime, this.entityData.CreateDatetime);
				OnPropertyChanged("CreateDatetime");
			}
		}

		/// <summary>
		/// The name of the underlying database table.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override string EntityTableName
		{
			// "User" is also the prefix of EntityTrackingKey, so the two strings must stay the
			// same if either is renamed.
			get { return "User"; }
		}

		/// <summary>
		/// The names of the columns of the underlying database table.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override string[] TableColumns
		{
			get
			{
				// A new array is built on every call, so callers may change it without affecting
				// the entity. Its order matches the UserEntityData fields and the ToString
				// placeholders 0 to 32.
				return new string[] {"UserID", "UserType", "UserName", "ServiceNumber", "ActualName", "NickName", "Gender", "Password", "PasswordSalt", "SecurityQuestion", "SecurityAnswer", "SecurityCode", "SecurityCodeValid", "Email", "Mobile", "Phone", "HomePage", "Address", "PostCode", "CityCode", "Balance", "Proportion", "AccountBank", "AccountNumber", "Mark", "LoginTimes", "LastLoginIpAddress", "LastLoginDateTime", "LoginState", "Authentication", "Enabled", "LastUpdatedTime", "CreateDatetime"};
			}
		}

		#endregion "Properties"

		#region Cancel AddNew
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises CancelAddNew with empty arguments unless SuppressEntityEvents is set. The event
		/// is not serialized, so a deserialized copy starts with no subscribers.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!this.SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region IEditable Interface Implementation
		#region BeginEdit
		/// <summary>
		/// Called by data binding before an edit. Later BeginEdit calls while inTxn is set are
		/// ignored, so the backup always holds the values from the first call and a single
		/// CancelEdit rolls back the whole edit.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			// leave this in, even if tracking events is disabled, because
			// we still need this to rollback a cancelled edit properly
			// not all Business Rule Exceptions are implemented as client-side checks (e.g. unique constraints)
			if (!inTxn) {
				// keep stored copy for undo capability
				// use a deep-copy here, or we'll have a shallow copy!
				backupData = entityData.Clone() as UserEntityData;
				
				inTxn = true;
			}	
		}
		#endregion "BeginEdit"

		#region CancelEdit
		/// <summary>
		/// Only acts while an edit is open; called outside one it does nothing. The restore skips
		/// the setters, so no column events or PropertyChanged fire and EntityState keeps whatever
		/// the edit set it to.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			// leave this in, even if tracking events is disabled, because
			// we still need this to rollback a cancelled edit properly		
			if (inTxn)
			{
				// The backup object itself becomes the live data instead of being copied. That is
				// safe here only because the backup reference is dropped on the next line and
				// nothing else holds it.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;				
				
				// if this is a new-row binding operation,make sure we remove it from 
				// the collection if the cancel button is pressed!
				if (bindingIsNew && parentCollection != null) {
					// The entity is removed from its list only when bindingIsNew is set and a
					// parent list exists. An entity with no parent, or one that was not newly
					// added, just gets its old values back.
					parentCollection.Remove( this as User);
				}
			}
		}
		#endregion "CancelEdit"

		#region EndEdit
		// implements IEditableObject's EndEdit to provide transactional changes to an object
		void IEditableObject.EndEdit()
		{			
			// leave this in, even if tracking events is disabled, because
			// we still need this to rollback a cancelled edit properly	
			if (inTxn)
			{	
				// Dropping the backup makes the edit permanent; after this a CancelEdit call has
				// nothing to restore, because inTxn is cleared below.
				this.backupData = null;
					
				// This is a new row that has been edited and is now being terminated
				// Let's set the state to Added so that updates will work
				if (this.IsDirty)
				{
					// A row added through binding and then edited becomes Added here, so later
					// saving code can treat it as an insert. If it was not edited (IsDirty false),
					// its state is left unchanged.
					if (bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{	
						if (this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}

				// Cleared whether or not the entity was dirty, so a later CancelEdit never removes
				// this entity from its list as a new row.
				bindingIsNew = false;
				inTxn = false;			
			}	
		}

		#endregion "EndEdit"		
		#endregion

		/// <summary>
		/// Tells the parent TList about a committed change. It stays silent while an edit is open,
		/// so a grid sees no change notices in the middle of an edit. Changes made then are not
		/// reported later by EndEdit either.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!this.SuppressEntityEvents && !inTxn && this.parentCollection != null) 
			{
				this.parentCollection.EntityChanged(this as User);
			}				
		}

		[Browsable(false)]
		[XmlIgnore()]
		public override object ParentCollection
		{
			get { return this.parentCollection; } 
			// Any value that is not a TList<User> is stored as null, which turns off the notices
			// from OnEntityChanged and the removal on cancel.
			set { this.parentCollection = value as TList<User>; }
		}

		
		public override void CancelChanges()
		{
			// BeginEdit, CancelEdit and EndEdit are explicit interface implementations, so they
			// can only be called through an IEditableObject reference, never as this.CancelEdit().
			IEditableObject iEdit = this;		
			iEdit.CancelEdit();
			
			// Since we have a deep copy, we might as well regenerate it
			// for speed and consistency.
			if (_originalData != null)
			{
				entityData = null;
				// The current data is rebuilt from the snapshot taken at the last AcceptChanges.
				// If AcceptChanges has never run, there is no snapshot and the current data is
				// kept. The snapshot is cloned rather than shared, so later edits cannot
				// alter the original values.
				entityData = _originalData.Clone() as UserEntityData;
			}
		}
		
		/// <summary>
		/// Accepts all changes made to this entity (or typed list) after it was loaded, or since AcceptChanges was last called explicitly..
		/// </summary>
		public override void AcceptChanges()
		{
			// The base call runs first, then the snapshot is retaken from the current data.
			// Snapshot and live data are separate objects afterwards, so later setter calls leave
			// the snapshot alone.
			base.AcceptChanges();
			
			// Since we have a deep copy, we might as well regenerate it
			// for speed and consistency.
			_originalData = null;
			// The snapshot replaced here is what IsPropertyChanged and HasDataChanged compare with
			// and what CancelChanges restores.
			_originalData = entityData.Clone() as UserEntityData;
		}
			
		#region HasDataChanged
		/// <summary>
		/// Indicates that the field's value has changed form its original value. This method will return true if
		/// the column value has changed from it's original value. 
		/// </summary>
		public bool IsPropertyChanged(UserColumn column)
		{
			// Compares one column's current value with the AcceptChanges snapshot, not with
			// EntityState. For example, with Email accepted as "a", setting it to "b" gives true,
			// and setting it back to "a" gives false again, although EntityState is still Changed.
			switch (column)
			{
				case UserColumn.UserID:
					return !(this.entityData.UserID == this._originalData.UserID); 
				case UserColumn.UserType:
					return !(this.entityData.UserType == this._originalData.UserType); 
				case UserColumn.UserName:
					return (!(this.entityData.UserName == this._originalData.UserName)); 
				case UserColumn.ServiceNumber:
					return (!(this.entityData.ServiceNumber == this._originalData.ServiceNumber)); 
				case UserColumn.ActualName:
					return (!(this.entityData.ActualName == this._originalData.ActualName)); 
				case UserColumn.NickName:
					return (!(this.entityData.NickName == this._originalData.NickName)); 
				case UserColumn.Gender:
					return !(this.entityData.Gender == this._originalData.Gender);   
				case UserColumn.Password:
					return (!(this.entityData.Password == this._originalData.Password)); 
				case UserColumn.PasswordSalt:
					return (!(this.entityData.PasswordSalt == this._originalData.PasswordSalt)); 
				case UserColumn.SecurityQuestion:
					return (!(this.entityData.SecurityQuestion == this._originalData.SecurityQuestion)); 
				case UserColumn.SecurityAnswer:
					return (!(this.entityData.SecurityAnswer == this._originalData.SecurityAnswer)); 
				case UserColumn.SecurityCode:
					return (!(this.entityData.SecurityCode == this._originalData.SecurityCode)); 
				case UserColumn.SecurityCodeValid:
					return !(this.entityData.SecurityCodeValid == this._originalData.SecurityCodeValid);   
				case UserColumn.Email:
					return (!(this.entityData.Email == this._originalData.Email)); 
				case UserColumn.Mobile:
					return (!(this.entityData.Mobile == this._originalData.Mobile)); 
				case UserColumn.Phone:
					return (!(this.entityData.Phone == this._originalData.Phone)); 
				case UserColumn.HomePage:
					return (!(this.entityData.HomePage == this._originalData.HomePage)); 
				case UserColumn.Address:
					return (!(this.entityData.Address == this._originalData.Address)); 
				case UserColumn.PostCode:
					return (!(this.entityData.PostCode == this._originalData.PostCode)); 
				case UserColumn.CityCode:
					return (!(this.entityData.CityCode == this._originalData.CityCode)); 
				case UserColumn.Balance:
					return !(this.entityData.Balance == this._originalData.Balance); 
				case UserColumn.Proportion:
					return !(this.entityData.Proportion == this._originalData.Proportion);   
				case UserColumn.AccountBank:
					return (!(this.entityData.AccountBank == this._originalData.AccountBank)); 
				case UserColumn.AccountNumber:
					return (!(this.entityData.AccountNumber == this._originalData.AccountNumber)); 
				case UserColumn.Mark:
					return !(this.entityData.Mark == this._originalData.Mark); 
				case UserColumn.LoginTimes:
					return !(this.entityData.LoginTimes == this._originalData.LoginTimes); 
				case UserColumn.LastLoginIpAddress:
					return (!(this.entityData.LastLoginIpAddress == this._originalData.LastLoginIpAddress)); 
				case UserColumn.LastLoginDateTime:
					return !(this.entityData.LastLoginDateTime == this._originalData.LastLoginDateTime); 
				case UserColumn.LoginState:
					return !(this.entityData.LoginState == this._originalData.LoginState); 
				case UserColumn.Authentication:
					return !(this.entityData.Authentication == this._originalData.Authentication); 
				case UserColumn.Enabled:
					return !(this.entityData.Enabled == this._originalData.Enabled); 
				case UserColumn.LastUpdatedTime:
					// For the Nullable<DateTime> columns, != is true when only one side is null or
					// when both hold different values.
					return (this.entityData.LastUpdatedTime != this._originalData.LastUpdatedTime);   
				case UserColumn.CreateDatetime:
					return (this.entityData.CreateDatetime != this._originalData.CreateDatetime);   
				default:
					// Any UserColumn value without a case here reports no change instead of
					// throwing.
					return false;
			}
		}
		
		/// <summary>
		/// True when at least one column differs from the AcceptChanges snapshot. Because || stops
		/// at the first true operand, the remaining comparisons after a difference are not
		/// evaluated.
		/// </summary>
		public bool HasDataChanged()
		{
			bool result = false;
			result = result || (this.entityData.UserID != this._originalData.UserID);
			result = result || (this.entityData.UserType != this._originalData.UserType);
			result = result || (this.entityData.UserName != this._originalData.UserName);
			result = result || (this.entityData.ServiceNumber != this._originalData.ServiceNumber);
			result = result || (this.entityData.ActualName != this._originalData.ActualName);
			result = result || (this.entityData.NickName != this._originalData.NickName);
			result = result || (this.entityData.Gender != this._originalData.Gender);
			result = result || (this.entityData.Password != this._originalData.Password);
			result = result || (this.entityData.PasswordSalt != this._originalData.PasswordSalt);
			result = result || (this.entityData.SecurityQuestion != this._originalData.SecurityQuestion);
			result = result || (this.entityData.SecurityAnswer != this._originalData.SecurityAnswer);
			result = result || (this.entityData.SecurityCode != this._originalData.SecurityCode);
			result = result || (this.entityData.SecurityCodeValid != this._originalData.SecurityCodeValid);
			result = result || (this.entityData.Email != this._originalData.Email);
			result = result || (this.entityData.Mobile != this._originalData.Mobile);
			result = result || (this.entityData.Phone != this._originalData.Phone);
			result = result || (this.entityData.HomePage != this._originalData.HomePage);
			result = result || (this.entityData.Address != this._originalData.Address);
			result = result || (this.entityData.PostCode != this._originalData.PostCode);
			result = result || (this.entityData.CityCode != this._originalData.CityCode);
			result = result || (this.entityData.Balance != this._originalData.Balance);
			result = result || (this.entityData.Proportion != this._originalData.Proportion);
			result = result || (this.entityData.AccountBank != this._originalData.AccountBank);
			result = result || (this.entityData.AccountNumber != this._originalData.AccountNumber);
			result = result || (this.entityData.Mark != this._originalData.Mark);
			result = result || (this.entityData.LoginTimes != this._originalData.LoginTimes);
			result = result || (this.entityData.LastLoginIpAddress != this._originalData.LastLoginIpAddress);
			result = result || (this.entityData.LastLoginDateTime != this._originalData.LastLoginDateTime);
			result = result || (this.entityData.LoginState != this._originalData.LoginState);
			result = result || (this.entityData.Authentication != this._originalData.Authentication);
			result = result || (this.entityData.Enabled != this._originalData.Enabled);
			result = result || (this.entityData.LastUpdatedTime != this._originalData.LastUpdatedTime);
			result = result || (this.entityData.CreateDatetime != this._originalData.CreateDatetime);
			return result;
		}
		#endregion "HasDataChanged"
		
		
		/// <summary>
		/// Builds a new User through the public setters, from UserID through CreateDatetime, then
		/// commits it. Only column values are carried over; the parent list, site, event
		/// subscribers, tracking key and any open edit backup are not.
		/// </summary>
		public virtual User Copy()
		{			
			User copy = new User();
			// Setting UserID on the copy also updates the copy's own EntityId, which is created
			// lazily for the new object.
			copy.UserID = this.UserID;
			copy.UserType = this.UserType;
			copy.UserName = this.UserName;
			copy.ServiceNumber = this.ServiceNumber;
			copy.ActualName = this.ActualName;
			copy.NickName = this.NickName;
			copy.Gender = this.Gender;
			copy.Password = this.Password;
			copy.PasswordSalt = this.PasswordSalt;
			copy.SecurityQuestion = this.SecurityQuestion;
			copy.SecurityAnswer = this.SecurityAnswer;
			copy.SecurityCode = this.SecurityCode;
			copy.SecurityCodeValid = this.SecurityCodeValid;
			copy.Email = this.Email;
			copy.Mobile = this.Mobile;
			copy.Phone = this.Phone;
			copy.HomePage = this.HomePage;
			copy.Address = this.Address;
			copy.PostCode = this.PostCode;
			copy.CityCode = this.CityCode;
			copy.Balance = this.Balance;
			copy.Proportion = this.Proportion;
			copy.AccountBank = this.AccountBank;
			copy.AccountNumber = this.AccountNumber;
			copy.Mark = this.Mark;
			copy.LoginTimes = this.LoginTimes;
			copy.LastLoginIpAddress = this.LastLoginIpAddress;
			copy.LastLoginDateTime = this.LastLoginDateTime;
			copy.LoginState = this.LoginState;
			copy.Authentication = this.Authentication;
			copy.Enabled = this.Enabled;
			copy.LastUpdatedTime = this.LastUpdatedTime;
			copy.CreateDatetime = this.CreateDatetime;
			// Takes the copy's snapshot, so IsPropertyChanged and HasDataChanged on the copy
			// report no changes until it is edited further.
			copy.AcceptChanges();
			return copy;
		}
		
		public object Clone()
		{
			// The ICloneable result is the same as Copy, returned as object.
			return this.Copy();	
		}
		
		/// <summary>
		/// Returns x.Clone() for any ICloneable argument. Anything else, including null (which is
		/// not ICloneable), throws NotSupportedException.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if(x is ICloneable)
				return ((ICloneable)x).Clone();	
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		public virtual User DeepCopy()
		{
			// Delegates the whole copy to EntityHelper.Clone, unlike Copy, which assigns columns
			// one by one.
			return EntityHelper.Clone<User>(this as User);
		}
		
		/// <summary>
		/// Compares column values only, not EntityState, tracking key or parent list. This is an
		/// overload for UserBase arguments, separate from object.Equals(object).
		/// </summary>
		public virtual bool Equals(UserBase toObject)
		{
			if(null == toObject)
				return false;
				
			// Both arguments are UserBase, so this call binds to the static two-argument overload
			// below.
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Two nulls are equal and a single null is not. Otherwise every column is checked, and one
		/// difference makes the result false. Checking continues after the first mismatch, but
		/// nothing sets _equal back to true.
		/// </summary>
		public static bool Equals(UserBase Object1, UserBase Object2)
		{
			// both are null
			if(null == Object1 && null == Object2)
				return true;
					
			// one or the other is null, but not both
			if ((null == Object1) ^  (null == Object2)) 
				return false;
				
			// We know that both objects are actual objects and not null at this point
			bool _equal = true;

				if (Object1.UserID != Object2.UserID)
				{
					_equal =  false;
				}

				if (Object1.UserType != Object2.UserType)
				{
					_equal =  false;
				}

				if (Object1.UserName != Object2.UserName)
				{
					_equal =  false;
				}
			
				// For nullable strings, two nulls count as equal, null against any text (even "")
				// counts as different, and two texts compare by content.
				if( Object1.ServiceNumber != null && Object2.ServiceNumber != null)
				{
					if (Object1.ServiceNumber != Object2.ServiceNumber)
					{
						_equal = false;
					}
				}
				else if (Object1.ServiceNumber == null  ^  Object2.ServiceNumber == null) 
				{
					_equal = false;
				}

			
				if( Object1.ActualName != null && Object2.ActualName != null)
				{
					if (Object1.ActualName != Object2.ActualName)
					{
						_equal = false;
					}
				}
				else if (Object1.ActualName == null  ^  Object2.ActualName == null) 
				{
					_equal = false;
				}

			
				if( Object1.NickName != null && Object2.NickName != null)
				{
					if (Object1.NickName != Object2.NickName)
					{
						_equal = false;
					}
				}
				else if (Object1.NickName == null  ^  Object2.NickName == null) 
				{
					_equal = false;
				}

			
				// The Nullable<bool> columns follow the same null rule: two nulls are equal, null
				// against true or false is a mismatch.
				if (Object1.Gender != null && Object2.Gender != null)
				{
					if(Object1.Gender != Object2.Gender)
					{
						_equal = false;
					}
				}
				else if (Object1.Gender != null  ^  Object2.Gender != null)
				{
					_equal = false;
				}

				if (Object1.Password != Object2.Password)
				{
					_equal =  false;
				}

				if (Object1.PasswordSalt != Object2.PasswordSalt)
				{
					_equal =  false;
				}
			
				if( Object1.SecurityQuestion != null && Object2.SecurityQuestion != null)
				{
					if (Object1.SecurityQuestion != Object2.SecurityQuestion)
					{
						_equal = false;
					}
				}
				else if (Object1.SecurityQuestion == null  ^  Object2.SecurityQuestion == null) 
				{
					_equal = false;
				}

			
				if( Object1.SecurityAnswer != null && Object2.SecurityAnswer != null)
				{
					if (Object1.SecurityAnswer != Object2.SecurityAnswer)
					{
						_equal = false;
					}
				}
				else if (Object1.SecurityAnswer == null  ^  Object2.SecurityAnswer == null) 
				{
					_equal = false;
				}

			
				if( Object1.SecurityCode != null && Object2.SecurityCode != null)
				{
					if (Object1.SecurityCode != Object2.SecurityCode)
					{
						_equal = false;
					}
				}
				else if (Object1.SecurityCode == null  ^  Object2.SecurityCode == null) 
				{
					_equal = false;
				}

			
				if (Object1.SecurityCodeValid != null && Object2.SecurityCodeValid != null)
				{
					if(Object1.SecurityCodeValid != Object2.SecurityCodeValid)
					{
						_equal = false;
					}
				}
				else if (Object1.SecurityCodeValid != null  ^  Object2.SecurityCodeValid != null)
				{
					_equal = false;
				}

			
				if( Object1.Email != null && Object2.Email != null)
				{
					if (Object1.Email != Object2.Email)
					{
						_equal = false;
					}
				}
				else if (Object1.Email == null  ^  Object2.Email == null) 
				{
					_equal = false;
				}

			
				if( Object1.Mobile != null && Object2.Mobile != null)
				{
					if (Object1.Mobile != Object2.Mobile)
					{
						_equal = false;
					}
				}
				else if (Object1.Mobile == null  ^  Object2.Mobile == null) 
				{
					_equal = false;
				}

			
				if( Object1.Phone != null && Object2.Phone != null)
				{
					if (Object1.Phone != Object2.Phone)
					{
						_equal = false;
					}
				}
				else if (Object1.Phone == null  ^  Object2.Phone == null) 
				{
					_equal = false;
				}

			
				if( Object1.HomePage != null && Object2.HomePage != null)
				{
					if (Object1.HomePage != Object2.HomePage)
					{
						_equal = false;
					}
				}
				else if (Object1.HomePage == null  ^  Object2.HomePage == null) 
				{
					_equal = false;
				}

			
				if( Object1.Address != null && Object2.Address != null)
				{
					if (Object1.Address != Object2.Address)
					{
						_equal = false;
					}
				}
				else if (Object1.Address == null  ^  Object2.Address == null) 
				{
					_equal = false;
				}

			
				if( Object1.PostCode != null && Object2.PostCode != null)
				{
					if (Object1.PostCode != Object2.PostCode)
					{
						_equal = false;
					}
				}
				else if (Object1.PostCode == null  ^  Object2.PostCode == null) 
				{
					_equal = false;
				}

			
				if( Object1.CityCode != null && Object2.CityCode != null)
				{
					if (Object1.CityCode != Object2.CityCode)
					{
						_equal = false;
					}
				}
				else if (Object1.CityCode == null  ^  Object2.CityCode == null) 
				{
					_equal = false;
				}

				// Decimal comparison by value, so 5.0 and 5.00 match here as they do in the
				// Balance setter.
				if (Object1.Balance != Object2.Balance)
				{
					_equal =  false;
				}

			
				if (Object1.Proportion != null && Object2.Proportion != null)
				{
					if(Object1.Proportion != Object2.Proportion)
					{
						_equal = false;
					}
				}
				else if (Object1.Proportion != null  ^  Object2.Proportion != null)
				{
					_equal = false;
				}

			
				if( Object1.AccountBank != null && Object2.AccountBank != null)
				{
					if (Object1.AccountBank != Object2.AccountBank)
					{
						_equal = false;
					}
				}
				else if (Object1.AccountBank == null  ^  Object2.AccountBank == null) 
				{
					_equal = false;
				}

			
				if( Object1.AccountNumber != null && Object2.AccountNumber != null)
				{
					if (Object1.AccountNumber != Object2.AccountNumber)
					{
						_equal = false;
					}
				}
				else if (Object1.AccountNumber == null  ^  Object2.AccountNumber == null) 
				{
					_equal = false;
				}

				if (Object1.Mark != Object2.Mark)
				{
					_equal =  false;
				}

				if (Object1.LoginTimes != Object2.LoginTimes)
				{
					_equal =  false;
				}
			
				if( Object1.LastLoginIpAddress != null && Object2.LastLoginIpAddress != null)
				{
					if (Object1.LastLoginIpAddress != Object2.LastLoginIpAddress)
					{
						_equal = false;
					}
				}
				else if (Object1.LastLoginIpAddress == null  ^  Object2.LastLoginIpAddress == null) 
				{
					_equal = false;
				}

				// DateTime != ignores Kind, so a Utc and a Local value with the same ticks match.
				if (Object1.LastLoginDateTime != Object2.LastLoginDateTime)
				{
					_equal =  false;
				}

				if (Object1.LoginState != Object2.LoginState)
				{
					_equal =  false;
				}

				if (Object1.Authentication != Object2.Authentication)
				{
					_equal =  false;
				}

				if (Object1.Enabled != Object2.Enabled)
				{
					_equal =  false;
				}

				if( Object1.LastUpdatedTime != null && Object2.LastUpdatedTime != null)
				{
					if (Object1.LastUpdatedTime != Object2.LastUpdatedTime)
					{
						_equal = false;
					}
				}
				else if (Object1.LastUpdatedTime == null  ^  Object2.LastUpdatedTime == null) 
				{
					_equal = false;
				}

			
				if( Object1.CreateDatetime != null && Object2.CreateDatetime != null)
				{
					if (Object1.CreateDatetime != Object2.CreateDatetime)
					{
						_equal = false;
					}
				}
				else if (Object1.CreateDatetime == null  ^  Object2.CreateDatetime == null) 
				{
					_equal = false;
				}

			
			// True only if no column check above found a difference.
			return _equal;
		}
		
		public virtual int CompareTo(object obj)
		{
			// Throws on every call, so sorting Users through IComparable, as List<T>.Sort does by
			// default, fails.
			throw new NotSupportedException("Comparison is not supported.");
		}

		#region ISite Members

		[Browsable(false), XmlIgnore(), SoapIgnore()]
		public System.ComponentModel.ISite Site
		{
			// Stores the ISite that IComponent requires. Nothing else in this class reads it.
			get { return _site; }
			set { _site = value; }
		}

		private ISite _site;

		#endregion

		#region IDisposable Members

		[field: NonSerialized]
		public event EventHandler Disposed;

		public void Dispose()
		{
			// The parent list link is cleared first, so any setter run after disposal no longer
			// reaches the list through OnEntityChanged.
			parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Raises Disposed only when disposing is true. The Disposed event is not serialized, so
		/// subscribers are lost when the entity is serialized.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (Disposed != null)
					Disposed(this, EventArgs.Empty);
			}
		}

		#endregion
			
		#region Structs
		/// <summary>
		/// This struct stores all of the data fields for the entity.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class UserEntityData : ICloneable
		{
			/// <summary>
			/// UserEntityData is a class, not a struct, so assigning it shares one object. That is
			/// why BeginEdit, AcceptChanges and CancelChanges call Clone rather than assigning.
			/// </summary>
			public int UserID;
			public int UserType;
			/// <summary>
			/// UserName, Password and PasswordSalt start as empty strings rather than null,
			/// matching their not-nullable columns and NotNull rules. The other strings start as
			/// null.
			/// </summary>
			public string UserName = string.Empty;
			public string ServiceNumber;
			public string ActualName;
			public string NickName;
			public Nullable<bool> Gender = null;
			public string Password = string.Empty;
			public string PasswordSalt = string.Empty;
			public string SecurityQuestion;
			public string SecurityAnswer;
			public string SecurityCode;
			public Nullable<bool> SecurityCodeValid = null;
			public string Email;
			public string Mobile;
			public string Phone;
			public string HomePage;
			public string Address;
			public string PostCode;
			public string CityCode;
			public decimal Balance;
			public Nullable<float> Proportion = null;
			public string AccountBank;
			public string AccountNumber;
			public int Mark;
			public int LoginTimes;
			public string LastLoginIpAddress;
			/// <summary>
			/// This default is what a new entity shows for the not-nullable LastLoginDateTime until
			/// a value is set.
			/// </summary>
			public DateTime LastLoginDateTime = DateTime.MinValue;
			public byte LoginState;
			public bool Authentication;
			public bool Enabled;
			public Nullable<DateTime> LastUpdatedTime = null;
			public Nullable<DateTime> CreateDatetime = null;
			

			#region ICloneable Members
			/// <summary>
			/// Copies every field into a new instance. All fields are value types, nullables or
			/// immutable strings, so changing the clone never affects the source.
			/// </summary>
			public object Clone()
			{
				UserEntityData _tmp = new UserEntityData();
				
				_tmp.UserID = this.UserID;
				_tmp.UserType = this.UserType;
				_tmp.UserName = this.UserName;
				_tmp.ServiceNumber = this.ServiceNumber;
				_tmp.ActualName = this.ActualName;
				_tmp.NickName = this.NickName;
				_tmp.Gender = this.Gender;
				_tmp.Password = this.Password;
				_tmp.PasswordSalt = this.PasswordSalt;
				_tmp.SecurityQuestion = this.SecurityQuestion;
				_tmp.SecurityAnswer = this.SecurityAnswer;
				_tmp.SecurityCode = this.SecurityCode;
				_tmp.SecurityCodeValid = this.SecurityCodeValid;
				_tmp.Email = this.Email;
				_tmp.Mobile = this.Mobile;
				_tmp.Phone = this.Phone;
				_tmp.HomePage = this.HomePage;
				_tmp.Address = this.Address;
				_tmp.PostCode = this.PostCode;
				_tmp.CityCode = this.CityCode;
				_tmp.Balance = this.Balance;
				_tmp.Proportion = this.Proportion;
				_tmp.AccountBank = this.AccountBank;
				_tmp.AccountNumber = this.AccountNumber;
				_tmp.Mark = this.Mark;
				_tmp.LoginTimes = this.LoginTimes;
				_tmp.LastLoginIpAddress = this.LastLoginIpAddress;
				_tmp.LastLoginDateTime = this.LastLoginDateTime;
				_tmp.LoginState = this.LoginState;
				_tmp.Authentication = this.Authentication;
				_tmp.Enabled = this.Enabled;
				_tmp.LastUpdatedTime = this.LastUpdatedTime;
				_tmp.CreateDatetime = this.CreateDatetime;
				
				return _tmp;
			}
			#endregion
		}

		#endregion "Structs"

		#region Custom Properties

		private UserKey _entityId;

		/// <summary>
		/// This property is used to uniquely identify an entity that is being tracked by the EntityManager.
		/// </summary>
		[XmlIgnore()]
		public UserKey EntityId
		{
			get 
			{ 
				// Created on first read and bound to this entity. The UserID setter relies on
				// this, because it writes through EntityId.
				if ( this._entityId == null ) { this._entityId = new UserKey(this); }
				return this._entityId; 
			}
			set 
			{
				// A key passed in is re-pointed at this entity. Null is stored as given, and the
				// next read creates a fresh key.
				if(value != null)
					value.Entity = this;
				
				this._entityId = value; 
			}
		}

		/// <summary>
		/// Returns the key to use when this entity is being tracked by EntityTracker.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				// The tracking key is built once, from the table name, a bar and UserID, and then
				// cached. For example, UserID 42 gives "User|42". Because it is cached, a later
				// UserID change does not alter the key; OnColumnChanging stops tracking under that
				// case instead.
				if(this.entityTrackingKey == null)
					this.entityTrackingKey = "User|"
						 + this.UserID.ToString();
				return this.entityTrackingKey;
			}
			set 
			{ 
				// A null assignment is ignored, so the cached key cannot be cleared through this
				// setter to force it to be rebuilt.
				if(value != null)
					this.entityTrackingKey = value;
			}
		}

		#endregion "Custom Properties"
		
		#region Object Overrides
		public override string ToString()
		{
			// The invariant culture applies only to the value-typed entries, such as Balance,
			// LastLoginDateTime and the ints. For example, Balance 1234.5 prints "1234.5" whatever
			// the machine's locale is.
			CultureInfo us = CultureInfo.InvariantCulture;
			
			// Placeholder 34 (the runtime type) comes first, then 33 (a newline). Each column
			// follows as "- Name: value" on its own line, and the text ends with a newline.
			string str = @"{34}{33}- UserID: {0}{33}- UserType: {1}{33}- UserName: {2}{33}- ServiceNumber: {3}{33}- ActualName: {4}{33}- NickName: {5}{33}- Gender: {6}{33}- Password: {7}{33}- PasswordSalt: {8}{33}- SecurityQuestion: {9}{33}- SecurityAnswer: {10}{33}- SecurityCode: {11}{33}- SecurityCodeValid: {12}{33}- Email: {13}{33}- Mobile: {14}{33}- Phone: {15}{33}- HomePage: {16}{33}- Address: {17}{33}- PostCode: {18}{33}- CityCode: {19}{33}- Balance: {20}{33}- Proportion: {21}{33}- AccountBank: {22}{33}- AccountNumber: {23}{33}- Mark: {24}{33}- LoginTimes: {25}{33}- LastLoginIpAddress: {26}{33}- LastLoginDateTime: {27}{33}- LoginState: {28}{33}- Authentication: {29}{33}- Enabled: {30}{33}- LastUpdatedTime: {31}{33}- CreateDatetime: {32}{33}";
			
			// 33 column slots (0 to 32), plus one for the newline (33) and one for the type (34).
			// Adding a column means changing this size, the format string and these indices
			// together.
			object[] objectArray = new object[35];
			objectArray[0] = this.UserID;
			objectArray[1] = this.UserType;
			objectArray[2] = this.UserName; ;
			// Nullable columns are turned into strings here, before Format runs, so their text
			// uses the current culture instead of the invariant one. A null value becomes an empty
			// string.
			objectArray[3] = (this.ServiceNumber == null) ? string.Empty : this.ServiceNumber.ToString();
			objectArray[4] = (this.ActualName == null) ? string.Empty : this.ActualName.ToString();
			objectArray[5] = (this.NickName == null) ? string.Empty : this.NickName.ToString();
			objectArray[6] = (this.Gender==null) ? string.Empty : this.Gender.ToString();
			// Entries placed without a null check still print empty when null, because
			// string.Format writes a null argument as an empty string.
			objectArray[7] = this.Password; ;
			objectArray[8] = this.PasswordSalt; ;
			objectArray[9] = (this.SecurityQuestion == null) ? string.Empty : this.SecurityQuestion.ToString();
			objectArray[10] = (this.SecurityAnswer == null) ? string.Empty : this.SecurityAnswer.ToString();
			objectArray[11] = (this.SecurityCode == null) ? string.Empty : this.SecurityCode.ToString();
			objectArray[12] = (this.SecurityCodeValid==null) ? string.Empty : this.SecurityCodeValid.ToString();
			objectArray[13] = (this.Email == null) ? string.Empty : this.Email.ToString();
			objectArray[14] = (this.Mobile == null) ? string.Empty : this.Mobile.ToString();
			objectArray[15] = (this.Phone == null) ? string.Empty : this.Phone.ToString();
			objectArray[16] = (this.HomePage == null) ? string.Empty : this.HomePage.ToString();
			objectArray[17] = (this.Address == null) ? string.Empty : this.Address.ToString();
			objectArray[18] = (this.PostCode == null) ? string.Empty : this.PostCode.ToString();
			objectArray[19] = (this.CityCode == null) ? string.Empty : this.CityCode.ToString();
			objectArray[20] = this.Balance;
			objectArray[21] = (this.Proportion==null) ? string.Empty : this.Proportion.ToString();
			objectArray[22] = (this.AccountBank == null) ? string.Empty : this.AccountBank.ToString();
			objectArray[23] = (this.AccountNumber == null) ? string.Empty : this.AccountNumber.ToString();
			objectArray[24] = this.Mark;
			objectArray[25] = this.LoginTimes;
			objectArray[26] = (this.LastLoginIpAddress == null) ? string.Empty : this.LastLoginIpAddress.ToString();
			objectArray[27] = this.LastLoginDateTime;
			objectArray[28] = this.LoginState;
			objectArray[29] = this.Authentication;
			objectArray[30] = this.Enabled;
			objectArray[31] = (this.LastUpdatedTime==null) ? string.Empty : this.LastUpdatedTime.ToString();
			objectArray[32] = (this.CreateDatetime==null) ? string.Empty : this.CreateDatetime.ToString();
			objectArray[33] = System.Environment.NewLine; 
			// The Type is formatted as its full name, so a subclass instance shows its own type
			// here.
			objectArray[34] = this.GetType();
			return string.Format(us, str, objectArray);
		}
		#endregion "Object Overrides"
		#region ValidationRules

		protected override void AddValidationRules()
		{
			// NotNull is added only for UserName, Password and PasswordSalt, the three string
			// columns marked not nullable in their DataObjectField attributes. The nullable
			// strings get length limits only.
			this.ValidationRules.AddRule(CommonRules.NotNull, "UserName");
			// Each length limit repeats the length in that property's DataObjectField attribute,
			// from 255 for UserName down to 15 for LastLoginIpAddress. Change both together when a
			// column size changes.
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UserName", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ServiceNumber", 20));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ActualName", 50));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("NickName", 255));
			this.ValidationRules.AddRule(CommonRules.NotNull, "Password");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Password", 255));
			this.ValidationRules.AddRule(CommonRules.NotNull, "PasswordSalt");
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PasswordSalt", 20));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SecurityQuestion", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SecurityAnswer", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SecurityCode", 50));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Email", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Mobile", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Phone", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("HomePage", 100));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Address", 255));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostCode", 50));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CityCode", 50));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AccountBank", 100));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AccountNumber", 50));
			// The non-string columns get no rules here, so values such as Balance, Mark or
			// LoginState are not range-checked by this method.
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LastLoginIpAddress", 15));
		}
				
		#endregion "Validation Rules"

		/// <summary>
		/// Event signature for CancelAddNew, which OnCancelAddNew raises with EventArgs.Empty.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	}
}
