#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using Zennelix.Entities;
#endregion

namespace Zennelix.Entities
{	
	/// <summary>
	///	News_EntityKey
	///</summary>
	/// <remarks>
	///</remarks>
	[Serializable, CLSCompliant(true)]
	public class NewsKey : EntityKeyBase
	{	
		#region Variable Declarations
		/// <summary>
		/// A link back to the entity, so a NewsID change through the key also reaches the row.
		/// </summary>
		private NewsBase _entity;
		private Guid newsID;
		#endregion
		#region Constructors
		///<summary>
		/// Constructs a new instance of the <see cref="NewsKey"/> class.
		///</summary>
		public NewsKey()
		{
		}
		
		/// <summary>
		///Initializes a new instance of the <see cref="NewsKey"/> class.
		///</summary>
		///<param name="entity">An instance of the <see cref="NewsBase"/> for a row in the 'News' table.</param>
		public NewsKey(NewsBase entity)
		{
			// With a null entity the key keeps Guid.Empty as its id.
			Entity = entity;
			if (entity != null)
			{
				newsID = entity.NewsID;
			}
		}
		
		///<summary>
		/// Constructs a new instance of the <see cref="NewsKey"/> class.
		///</summary>
		///<param name="newsID">NewsID property for the 'News' table.</param>
		public NewsKey(Guid newsID)
		{
			this.newsID = newsID;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Gets or sets the news base entity.
		/// </summary>
		/// <value> The <see cref="NewsBase"/> instance of the <see cref="News"/> </value>
		public NewsBase Entity
		{
		    get { return _entity; }
		    set {           
		        _entity = value;
		    }
		}
		/// <summary>
		/// Gets or sets the NewsID property of the <see cref="News"/>.
		/// </summary>
		public Guid NewsID
		{
		    get { return newsID; }
		    set 
		    {
		        if (Entity != null)
		        {
					// Setting the entity's NewsID raises its column events and may mark it
					// Changed.
					Entity.NewsID = value;   
		         }
		           newsID = value;
		    }
		} 
		#endregion
		#region Methods
		/// <summary>
		/// <see cref="Load"/>
		/// </summary>
		/// <param name="values"><see cref="IDictionary" /></param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "NewsID" entry sets Guid.Empty through the setter, which also
				// updates a linked entity.
				NewsID = values["NewsID"] != null ? (System.Guid) EntityUtil.ChangeType(values["NewsID"], typeof(System.Guid)) : System.Guid.Empty;
			}
		}

		/// <summary>
		/// <see cref="ToDictionary"/>
		/// </summary>
		/// <returns><see cref="IDictionary" /></returns>
		public override IDictionary ToDictionary()
		{
			IDictionary results = new Hashtable();
			// Only the key column is written, under the same name Load reads.
			results.Add("NewsID", NewsID);
			return results;
		}

		/// <summary>
		/// ToString
		/// </summary>
		/// <returns>string</returns>
		public override string ToString()
		{
			// Ends with a newline so several keys can be listed one per line.
			return string.Format("NewsID: {0}{1}", NewsID, System.Environment.NewLine);
		}
		#endregion
	}
} // end namespace
