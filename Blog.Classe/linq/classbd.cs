/*
 * Maps a blog-post table and a related view to C# objects for LINQ to SQL, and turns off the
 * missing-XML-comment warning (1591) for the whole file. tbBlogDados carries change tracking. Each
 * column setter ignores an unchanged value; otherwise it runs a partial hook, raises
 * PropertyChanging, stores the value, raises PropertyChanged and runs a second hook. Three
 * foreign-key columns are tied to entity references. Their setters refuse a new key once a
 * reference is loaded or assigned, and the association setters keep both sides and the key in
 * step. vwBlog maps the view's columns with the same equality checks and hooks, but has no events
 * or associations.
 */
#pragma warning disable 1591

namespace Blog.Classe.linq {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbBlogDados")]
	public partial class tbBlogDados : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, reused by every SendPropertyChanging
		/// call. Nothing is allocated per change, but listeners are not told which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key. The database assigns it on insert, and the mapping's
		/// AutoSync.OnInsert copies it back into this field.
		/// </summary>
		private int _blo_idBlog;
		
		private int _blo_idUsuario;
		
		/// <summary>
		/// Nullable because the category column allows NULL. Null means the post has no category.
		/// The tbBlogCategorias setter writes this field directly.
		/// </summary>
		private System.Nullable<int> _blo_idBlogCategoria;
		
		private System.DateTime _blo_data;
		
		private string _blo_descTitulo;
		
		private string _blo_conteudo;
		
		private string _blo_conteudoHtml;
		
		private string _blo_hash;
		
		private string _blo_urlImg;
		
		/// <summary>
		/// A user key separate from _blo_idUsuario. It is bound to tbBlogUsuarios1 through the
		/// second association, not the first.
		/// </summary>
		private int _sys_idUpdate;
		
		private System.DateTime _sys_dInsert;
		
		private System.DateTime _sys_dUpdate;
		
		/// <summary>
		/// Holds the category entity once it has been loaded or assigned. While it is in its
		/// default state, HasLoadedOrAssignedValue is false, so the raw key setter is still
		/// allowed.
		/// </summary>
		private EntityRef<tbBlogCategorias> _tbBlogCategorias;
		
		private EntityRef<tbBlogUsuarios> _tbBlogUsuarios;
		
		/// <summary>
		/// A second reference into the same user table. It is keyed by sys_idUpdate, and its
		/// reverse collection on the user is tbBlogDados1 rather than tbBlogDados.
		/// </summary>
		private EntityRef<tbBlogUsuarios> _tbBlogUsuarios1;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are partial method hooks. Under C# rules, calls to any hook that no other part of the
    /// class implements are removed, so they cost nothing when unused.
    /// </summary>
    partial void OnCreated();
    partial void Onblo_idBlogChanging(int value);
    partial void Onblo_idBlogChanged();
    partial void Onblo_idUsuarioChanging(int value);
    partial void Onblo_idUsuarioChanged();
    partial void Onblo_idBlogCategoriaChanging(System.Nullable<int> value);
    partial void Onblo_idBlogCategoriaChanged();
    partial void Onblo_dataChanging(System.DateTime value);
    partial void Onblo_dataChanged();
    partial void Onblo_descTituloChanging(string value);
    partial void Onblo_descTituloChanged();
    partial void Onblo_conteudoChanging(string value);
    partial void Onblo_conteudoChanged();
    partial void Onblo_conteudoHtmlChanging(string value);
    partial void Onblo_conteudoHtmlChanged();
    partial void Onblo_hashChanging(string value);
    partial void Onblo_hashChanged();
    partial void Onblo_urlImgChanging(string value);
    partial void Onblo_urlImgChanged();
    partial void Onsys_idUpdateChanging(int value);
    partial void Onsys_idUpdateChanged();
    partial void Onsys_dInsertChanging(System.DateTime value);
    partial void Onsys_dInsertChanged();
    partial void Onsys_dUpdateChanging(System.DateTime value);
    partial void Onsys_dUpdateChanged();
    #endregion
		
		/// <summary>
		/// Resets all three references to their default state, so the foreign-key setters accept
		/// values until a related entity is loaded or assigned. OnCreated runs last, after the
		/// fields are set.
		/// </summary>
		public tbBlogDados()
		{
			this._tbBlogCategorias = default(EntityRef<tbBlogCategorias>);
			this._tbBlogUsuarios = default(EntityRef<tbBlogUsuarios>);
			this._tbBlogUsuarios1 = default(EntityRef<tbBlogUsuarios>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_idBlog", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int blo_idBlog
		{
			get
			{
				return this._blo_idBlog;
			}
			set
			{
				// Assigning the value the field already holds does nothing: no hooks run and no
				// events fire.
				if ((this._blo_idBlog != value))
				{
					this.Onblo_idBlogChanging(value);
					// Raised before the write, so a change tracker can record the old state first.
					// Moving it after the assignment would let the new value be captured as the
					// original.
					this.SendPropertyChanging();
					this._blo_idBlog = value;
					this.SendPropertyChanged("blo_idBlog");
					this.Onblo_idBlogChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_idUsuario", DbType="Int NOT NULL")]
		public int blo_idUsuario
		{
			get
			{
				return this._blo_idUsuario;
			}
			set
			{
				if ((this._blo_idUsuario != value))
				{
					// Once the user reference is loaded or assigned, changing the raw key would
					// leave it disagreeing with that entity, so this throws
					// ForeignKeyReferenceAlreadyHasValueException. Change the user through the
					// tbBlogUsuarios property instead.
					if (this._tbBlogUsuarios.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onblo_idUsuarioChanging(value);
					this.SendPropertyChanging();
					this._blo_idUsuario = value;
					this.SendPropertyChanged("blo_idUsuario");
					this.Onblo_idUsuarioChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_idBlogCategoria", DbType="Int")]
		public System.Nullable<int> blo_idBlogCategoria
		{
			get
			{
				return this._blo_idBlogCategoria;
			}
			set
			{
				// This is a Nullable comparison. Null against 5 counts as a change, while null
				// against null counts as unchanged and raises nothing.
				if ((this._blo_idBlogCategoria != value))
				{
					// Same guard as blo_idUsuario, checked against the category reference.
					if (this._tbBlogCategorias.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onblo_idBlogCategoriaChanging(value);
					this.SendPropertyChanging();
					this._blo_idBlogCategoria = value;
					this.SendPropertyChanged("blo_idBlogCategoria");
					this.Onblo_idBlogCategoriaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_data", DbType="DateTime NOT NULL")]
		public System.DateTime blo_data
		{
			get
			{
				return this._blo_data;
			}
			set
			{
				if ((this._blo_data != value))
				{
					this.Onblo_dataChanging(value);
					this.SendPropertyChanging();
					this._blo_data = value;
					this.SendPropertyChanged("blo_data");
					this.Onblo_dataChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter checks neither null nor length. The NOT NULL and 100-character limits exist
		/// only in the mapping attributes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_descTitulo", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string blo_descTitulo
		{
			get
			{
				return this._blo_descTitulo;
			}
			set
			{
				if ((this._blo_descTitulo != value))
				{
					this.Onblo_descTituloChanging(value);
					this.SendPropertyChanging();
					this._blo_descTitulo = value;
					this.SendPropertyChanged("blo_descTitulo");
					this.Onblo_descTituloChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_conteudo", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string blo_conteudo
		{
			get
			{
				return this._blo_conteudo;
			}
			set
			{
				if ((this._blo_conteudo != value))
				{
					this.Onblo_conteudoChanging(value);
					this.SendPropertyChanging();
					this._blo_conteudo = value;
					this.SendPropertyChanged("blo_conteudo");
					this.Onblo_conteudoChanged();
				}
			}
		}
		
		/// <summary>
		/// Among the content strings, this is the only column mapped as nullable (no NOT NULL, no
		/// CanBeNull=false).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_conteudoHtml", DbType="NVarChar(MAX)")]
		public string blo_conteudoHtml
		{
			get
			{
				return this._blo_conteudoHtml;
			}
			set
			{
				if ((this._blo_conteudoHtml != value))
				{
					this.Onblo_conteudoHtmlChanging(value);
					this.SendPropertyChanging();
					this._blo_conteudoHtml = value;
					this.SendPropertyChanged("blo_conteudoHtml");
					this.Onblo_conteudoHtmlChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_hash", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
		public string blo_hash
		{
			get
			{
				return this._blo_hash;
			}
			set
			{
				if ((this._blo_hash != value))
				{
					this.Onblo_hashChanging(value);
					this.SendPropertyChanging();
					this._blo_hash = value;
					this.SendPropertyChanged("blo_hash");
					this.Onblo_hashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_urlImg", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string blo_urlImg
		{
			get
			{
				return this._blo_urlImg;
			}
			set
			{
				if ((this._blo_urlImg != value))
				{
					this.Onblo_urlImgChanging(value);
					this.SendPropertyChanging();
					this._blo_urlImg = value;
					this.SendPropertyChanged("blo_urlImg");
					this.Onblo_urlImgChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sys_idUpdate", DbType="Int NOT NULL")]
		public int sys_idUpdate
		{
			get
			{
				return this._sys_idUpdate;
			}
			set
			{
				if ((this._sys_idUpdate != value))
				{
					// Same guard as blo_idUsuario, but tied to tbBlogUsuarios1, the reference that
					// sys_idUpdate feeds.
					if (this._tbBlogUsuarios1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.Onsys_idUpdateChanging(value);
					this.SendPropertyChanging();
					this._sys_idUpdate = value;
					this.SendPropertyChanged("sys_idUpdate");
					this.Onsys_idUpdateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sys_dInsert", DbType="DateTime NOT NULL")]
		public System.DateTime sys_dInsert
		{
			get
			{
				return this._sys_dInsert;
			}
			set
			{
				if ((this._sys_dInsert != value))
				{
					this.Onsys_dInsertChanging(value);
					this.SendPropertyChanging();
					this._sys_dInsert = value;
					this.SendPropertyChanged("sys_dInsert");
					this.Onsys_dInsertChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sys_dUpdate", DbType="DateTime NOT NULL")]
		public System.DateTime sys_dUpdate
		{
			get
			{
				return this._sys_dUpdate;
			}
			set
			{
				if ((this._sys_dUpdate != value))
				{
					this.Onsys_dUpdateChanging(value);
					this.SendPropertyChanging();
					this._sys_dUpdate = value;
					this.SendPropertyChanged("sys_dUpdate");
					this.Onsys_dUpdateChanged();
				}
			}
		}
		
		/// <summary>
		/// Moving a post to another category updates the old category's collection, the new one's
		/// collection and the key. Example: assigning a category whose blo_idCategoria is 3 removes
		/// the post from its previous category's tbBlogDados, adds it to the new one's and sets
		/// _blo_idBlogCategoria to 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbBlogCategorias_tbBlogDados", Storage="_tbBlogCategorias", ThisKey="blo_idBlogCategoria", OtherKey="blo_idCategoria", IsForeignKey=true)]
		public tbBlogCategorias tbBlogCategorias
		{
			get
			{
				return this._tbBlogCategorias.Entity;
			}
			set
			{
				tbBlogCategorias previousValue = this._tbBlogCategorias.Entity;
				// The body runs when the entity differs, or when it matches but the reference was
				// never loaded or assigned. So even assigning null to a fresh object marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._tbBlogCategorias.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove. If removing from the old category's collection
						// leads back into this setter, it then finds no previous value and does
						// not detach again.
						this._tbBlogCategorias.Entity = null;
						previousValue.tbBlogDados.Remove(this);
					}
					this._tbBlogCategorias.Entity = value;
					if ((value != null))
					{
						value.tbBlogDados.Add(this);
						// Writes the field, not the blo_idBlogCategoria property. That setter
						// would throw now that the reference is assigned, and no separate change
						// event is raised for the key.
						this._blo_idBlogCategoria = value.blo_idCategoria;
					}
					else
					{
						// With no category, the key becomes null, matching the nullable column.
						this._blo_idBlogCategoria = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbBlogCategorias");
				}
			}
		}
		
		/// <summary>
		/// Works like tbBlogCategorias, but for the author relation through blo_idUsuario and the
		/// user's tbBlogDados collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbBlogUsuarios_tbBlogDados", Storage="_tbBlogUsuarios", ThisKey="blo_idUsuario", OtherKey="blo_idUsuario", IsForeignKey=true)]
		public tbBlogUsuarios tbBlogUsuarios
		{
			get
			{
				return this._tbBlogUsuarios.Entity;
			}
			set
			{
				tbBlogUsuarios previousValue = this._tbBlogUsuarios.Entity;
				if (((previousValue != value) 
							|| (this._tbBlogUsuarios.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbBlogUsuarios.Entity = null;
						previousValue.tbBlogDados.Remove(this);
					}
					this._tbBlogUsuarios.Entity = value;
					if ((value != null))
					{
						value.tbBlogDados.Add(this);
						this._blo_idUsuario = value.blo_idUsuario;
					}
					else
					{
						// The key column is a non-nullable int, so clearing the user sets the key
						// to 0 rather than null.
						this._blo_idUsuario = default(int);
					}
					this.SendPropertyChanged("tbBlogUsuarios");
				}
			}
		}
		
		/// <summary>
		/// A second link to the user table, keyed by sys_idUpdate. It uses the user's tbBlogDados1
		/// collection so it never mixes with the author relation.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbBlogUsuarios_tbBlogDados1", Storage="_tbBlogUsuarios1", ThisKey="sys_idUpdate", OtherKey="blo_idUsuario", IsForeignKey=true)]
		public tbBlogUsuarios tbBlogUsuarios1
		{
			get
			{
				return this._tbBlogUsuarios1.Entity;
			}
			set
			{
				tbBlogUsuarios previousValue = this._tbBlogUsuarios1.Entity;
				if (((previousValue != value) 
							|| (this._tbBlogUsuarios1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbBlogUsuarios1.Entity = null;
						previousValue.tbBlogDados1.Remove(this);
					}
					this._tbBlogUsuarios1.Entity = value;
					if ((value != null))
					{
						value.tbBlogDados1.Add(this);
						// Example: assigning a user whose blo_idUsuario is 7 sets _sys_idUpdate to
						// 7. Assigning null sets it to 0.
						this._sys_idUpdate = value.blo_idUsuario;
					}
					else
					{
						this._sys_idUpdate = default(int);
					}
					this.SendPropertyChanged("tbBlogUsuarios1");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is subscribed. Otherwise it passes the shared empty-name
		/// arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments on each call. Association setters pass the association's name, so a
		/// key field they change (such as _blo_idUsuario) is not reported under its own name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwBlog")]
	public partial class vwBlog
	{
		
		/// <summary>
		/// This class has no EntityRef fields. Its ids are plain values with no link to any entity.
		/// </summary>
		private int _blo_idBlog;
		
		private int _blo_idUsuario;
		
		private System.Nullable<int> _blo_idBlogCategoria;
		
		private string _blo_descCategoria;
		
		private string _blo_conteudoHtml;
		
		private string _blo_autor;
		
		private string _blo_usuAtualizacoes;
		
		private System.DateTime _blo_data;
		
		private string _blo_descTitulo;
		
		private string _blo_conteudo;
		
		private string _blo_hash;
		
		private string _blo_urlImg;
		
		private int _sys_idUpdate;
		
		private System.DateTime _sys_dInsert;
		
		private System.DateTime _sys_dUpdate;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onblo_idBlogChanging(int value);
    partial void Onblo_idBlogChanged();
    partial void Onblo_idUsuarioChanging(int value);
    partial void Onblo_idUsuarioChanged();
    partial void Onblo_idBlogCategoriaChanging(System.Nullable<int> value);
    partial void Onblo_idBlogCategoriaChanged();
    partial void Onblo_descCategoriaChanging(string value);
    partial void Onblo_descCategoriaChanged();
    partial void Onblo_conteudoHtmlChanging(string value);
    partial void Onblo_conteudoHtmlChanged();
    partial void Onblo_autorChanging(string value);
    partial void Onblo_autorChanged();
    partial void Onblo_usuAtualizacoesChanging(string value);
    partial void Onblo_usuAtualizacoesChanged();
    partial void Onblo_dataChanging(System.DateTime value);
    partial void Onblo_dataChanged();
    partial void Onblo_descTituloChanging(string value);
    partial void Onblo_descTituloChanged();
    partial void Onblo_conteudoChanging(string value);
    partial void Onblo_conteudoChanged();
    partial void Onblo_hashChanging(string value);
    partial void Onblo_hashChanged();
    partial void Onblo_urlImgChanging(string value);
    partial void Onblo_urlImgChanged();
    partial void Onsys_idUpdateChanging(int value);
    partial void Onsys_idUpdateChanged();
    partial void Onsys_dInsertChanging(System.DateTime value);
    partial void Onsys_dInsertChanged();
    partial void Onsys_dUpdateChanging(System.DateTime value);
    partial void Onsys_dUpdateChanged();
    #endregion
		
		/// <summary>
		/// There are no references to reset, so only the OnCreated hook runs.
		/// </summary>
		public vwBlog()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Unlike the table class, this key column is not marked IsPrimaryKey or IsDbGenerated. The
		/// setters keep the equality check and hooks but never raise change events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_idBlog", DbType="Int NOT NULL")]
		public int blo_idBlog
		{
			get
			{
				return this._blo_idBlog;
			}
			set
			{
				if ((this._blo_idBlog != value))
				{
					this.Onblo_idBlogChanging(value);
					this._blo_idBlog = value;
					this.Onblo_idBlogChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_idUsuario", DbType="Int NOT NULL")]
		public int blo_idUsuario
		{
			get
			{
				return this._blo_idUsuario;
			}
			set
			{
				if ((this._blo_idUsuario != value))
				{
					this.Onblo_idUsuarioChanging(value);
					this._blo_idUsuario = value;
					this.Onblo_idUsuarioChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_idBlogCategoria", DbType="Int")]
		public System.Nullable<int> blo_idBlogCategoria
		{
			get
			{
				return this._blo_idBlogCategoria;
			}
			set
			{
				if ((this._blo_idBlogCategoria != value))
				{
					this.Onblo_idBlogCategoriaChanging(value);
					this._blo_idBlogCategoria = value;
					this.Onblo_idBlogCategoriaChanged();
				}
			}
		}

		/// <summary>
		/// This column, together with blo_autor and blo_usuAtualizacoes, has no counterpart in
		/// tbBlogDados. It is a 50-character NOT NULL string, and the other two are 60.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_descCategoria", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string blo_descCategoria
		{
			get
			{
				return this._blo_descCategoria;
			}
			set
			{
				if ((this._blo_descCategoria != value))
				{
					this.Onblo_descCategoriaChanging(value);
					this._blo_descCategoria = value;
					this.Onblo_descCategoriaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_conteudoHtml", DbType="NVarChar(MAX)")]
		public string blo_conteudoHtml
		{
			get
			{
				return this._blo_conteudoHtml;
			}
			set
			{
				if ((this._blo_conteudoHtml != value))
				{
					this.Onblo_conteudoHtmlChanging(value);
					this._blo_conteudoHtml = value;
					this.Onblo_conteudoHtmlChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_autor", DbType="NVarChar(60) NOT NULL", CanBeNull=false)]
		public string blo_autor
		{
			get
			{
				return this._blo_autor;
			}
			set
			{
				if ((this._blo_autor != value))
				{
					this.Onblo_autorChanging(value);
					this._blo_autor = value;
					this.Onblo_autorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_usuAtualizacoes", DbType="NVarChar(60) NOT NULL", CanBeNull=false)]
		public string blo_usuAtualizacoes
		{
			get
			{
				return this._blo_usuAtualizacoes;
			}
			set
			{
				if ((this._blo_usuAtualizacoes != value))
				{
					this.Onblo_usuAtualizacoesChanging(value);
					this._blo_usuAtualizacoes = value;
					this.Onblo_usuAtualizacoesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_data", DbType="DateTime NOT NULL")]
		public System.DateTime blo_data
		{
			get
			{
				return this._blo_data;
			}
			set
			{
				if ((this._blo_data != value))
				{
					this.Onblo_dataChanging(value);
					this._blo_data = value;
					this.Onblo_dataChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_descTitulo", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string blo_descTitulo
		{
			get
			{
				return this._blo_descTitulo;
			}
			set
			{
				if ((this._blo_descTitulo != value))
				{
					this.Onblo_descTituloChanging(value);
					this._blo_descTitulo = value;
					this.Onblo_descTituloChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_conteudo", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string blo_conteudo
		{
			get
			{
				return this._blo_conteudo;
			}
			set
			{
				if ((this._blo_conteudo != value))
				{
					this.Onblo_conteudoChanging(value);
					this._blo_conteudo = value;
					this.Onblo_conteudoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_hash", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
		public string blo_hash
		{
			get
			{
				return this._blo_hash;
			}
			set
			{
				if ((this._blo_hash != value))
				{
					this.Onblo_hashChanging(value);
					this._blo_hash = value;
					this.Onblo_hashChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_urlImg", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string blo_urlImg
		{
			get
			{
				return this._blo_urlImg;
			}
			set
			{
				if ((this._blo_urlImg != value))
				{
					this.Onblo_urlImgChanging(value);
					this._blo_urlImg = value;
					this.Onblo_urlImgChanged();
				}
			}
		}
		
		/// <summary>
		/// Here this is a plain int with no foreign-key guard, because the class has no association
		/// through it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sys_idUpdate", DbType="Int NOT NULL")]
		public int sys_idUpdate
		{
			get
			{
				return this._sys_idUpdate;
			}
			set
			{
				if ((this._sys_idUpdate != value))
				{
					this.Onsys_idUpdateChanging(value);
					this._sys_idUpdate = value;
					this.Onsys_idUpdateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sys_dInsert", DbType="DateTime NOT NULL")]
		public System.DateTime sys_dInsert
		{
			get
			{
				return this._sys_dInsert;
			}
			set
			{
				if ((this._sys_dInsert != value))
				{
					this.Onsys_dInsertChanging(value);
					this._sys_dInsert = value;
					this.Onsys_dInsertChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sys_dUpdate", DbType="DateTime NOT NULL")]
		public System.DateTime sys_dUpdate
		{
			get
			{
				return this._sys_dUpdate;
			}
			set
			{
				// As with every setter in this class, only the two partial hooks surround the
				// write. Nothing notifies outside listeners.
				if ((this._sys_dUpdate != value))
				{
					this.Onsys_dUpdateChanging(value);
					this._sys_dUpdate = value;
					this.Onsys_dUpdateChanged();
				}
			}
		}
	}
}
#pragma warning restore 1591
