#pragma warning disable 1591

namespace Blog.Classe.linq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbBlogCadastros")]
	public class tbBlogCadastros : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _blo_idCadastro;
		
		private string _blo_nome;
		
		private string _blo_email;
		
		private string _blo_interesses;
		
		private string _blo_empresa;
		
		private string _blo_ip;
		
		private int _blo_ativo;
		
		private System.DateTime _sys_dInsert;
		
		private System.DateTime _sys_dUpdate;

		#region Construtores
		public tbBlogCadastros()
		{
		}
		#endregion
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_idCadastro", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int blo_idCadastro
		{
			get
			{
				return this._blo_idCadastro;
			}
			set
			{
				if ((this._blo_idCadastro != value))
				{
					this.SendPropertyChanging();
					this._blo_idCadastro = value;
					this.SendPropertyChanged("blo_idCadastro");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_nome", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		public string blo_nome
		{
			get
			{
				return this._blo_nome;
			}
			set
			{
				if ((this._blo_nome != value))
				{
					this.SendPropertyChanging();
					this._blo_nome = value;
					this.SendPropertyChanged("blo_nome");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_email", DbType="NVarChar(300) NOT NULL", CanBeNull=false)]
		public string blo_email
		{
			get
			{
				return this._blo_email;
			}
			set
			{
				if ((this._blo_email != value))
				{
					this.SendPropertyChanging();
					this._blo_email = value;
					this.SendPropertyChanged("blo_email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_interesses", DbType="NVarChar(300)")]
		public string blo_interesses
		{
			get
			{
				return this._blo_interesses;
			}
			set
			{
				if ((this._blo_interesses != value))
				{
					this.SendPropertyChanging();
					this._blo_interesses = value;
					this.SendPropertyChanged("blo_interesses");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_empresa", DbType="NVarChar(300)")]
		public string blo_empresa
		{
			get
			{
				return this._blo_empresa;
			}
			set
			{
				if ((this._blo_empresa != value))
				{
					this.SendPropertyChanging();
					this._blo_empresa = value;
					this.SendPropertyChanged("blo_empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_ip", DbType="NVarChar(300)")]
		public string blo_ip
		{
			get
			{
				return this._blo_ip;
			}
			set
			{
				if ((this._blo_ip != value))
				{
					this.SendPropertyChanging();
					this._blo_ip = value;
					this.SendPropertyChanged("blo_ip");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_ativo", DbType="Int NOT NULL")]
		public int blo_ativo
		{
			get
			{
				return this._blo_ativo;
			}
			set
			{
				if ((this._blo_ativo != value))
				{
					this.SendPropertyChanging();
					this._blo_ativo = value;
					this.SendPropertyChanged("blo_ativo");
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
					this.SendPropertyChanging();
					this._sys_dInsert = value;
					this.SendPropertyChanged("sys_dInsert");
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
					this.SendPropertyChanging();
					this._sys_dUpdate = value;
					this.SendPropertyChanged("sys_dUpdate");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbBlogUsuarios")]
	public class tbBlogUsuarios : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _blo_idUsuario;
		
		private string _blo_apelido;
		
		private string _blo_login;
		
		private string _blo_senha;
		
		private string _blo_lembrete;
		
		private int _blo_ativo;
		
		private System.DateTime _sys_dInsert;
		
		private System.DateTime _sys_dUpdate;
		
		private EntitySet<tbBlogCategorias> _tbBlogCategorias;
		
		private EntitySet<tbBlogCategorias> _tbBlogCategorias1;
		
		private EntitySet<tbBlogDados> _tbBlogDados;
		
		private EntitySet<tbBlogDados> _tbBlogDados1;

		#region Construtores
		public tbBlogUsuarios()
		{
			this._tbBlogCategorias = new EntitySet<tbBlogCategorias>(new Action<tbBlogCategorias>(this.attach_tbBlogCategorias), new Action<tbBlogCategorias>(this.detach_tbBlogCategorias));
			this._tbBlogCategorias1 = new EntitySet<tbBlogCategorias>(new Action<tbBlogCategorias>(this.attach_tbBlogCategorias1), new Action<tbBlogCategorias>(this.detach_tbBlogCategorias1));
			this._tbBlogDados = new EntitySet<tbBlogDados>(new Action<tbBlogDados>(this.attach_tbBlogDados), new Action<tbBlogDados>(this.detach_tbBlogDados));
			this._tbBlogDados1 = new EntitySet<tbBlogDados>(new Action<tbBlogDados>(this.attach_tbBlogDados1), new Action<tbBlogDados>(this.detach_tbBlogDados1));
		}
		#endregion
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_idUsuario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._blo_idUsuario = value;
					this.SendPropertyChanged("blo_idUsuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_apelido", DbType="NVarChar(60) NOT NULL", CanBeNull=false)]
		public string blo_apelido
		{
			get
			{
				return this._blo_apelido;
			}
			set
			{
				if ((this._blo_apelido != value))
				{
					this.SendPropertyChanging();
					this._blo_apelido = value;
					this.SendPropertyChanged("blo_apelido");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_login", DbType="NVarChar(60) NOT NULL", CanBeNull=false)]
		public string blo_login
		{
			get
			{
				return this._blo_login;
			}
			set
			{
				if ((this._blo_login != value))
				{
					this.SendPropertyChanging();
					this._blo_login = value;
					this.SendPropertyChanged("blo_login");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_senha", DbType="NVarChar(60) NOT NULL", CanBeNull=false)]
		public string blo_senha
		{
			get
			{
				return this._blo_senha;
			}
			set
			{
				if ((this._blo_senha != value))
				{
					this.SendPropertyChanging();
					this._blo_senha = value;
					this.SendPropertyChanged("blo_senha");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_lembrete", DbType="NVarChar(60) NOT NULL", CanBeNull=false)]
		public string blo_lembrete
		{
			get
			{
				return this._blo_lembrete;
			}
			set
			{
				if ((this._blo_lembrete != value))
				{
					this.SendPropertyChanging();
					this._blo_lembrete = value;
					this.SendPropertyChanged("blo_lembrete");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_ativo", DbType="Int NOT NULL")]
		public int blo_ativo
		{
			get
			{
				return this._blo_ativo;
			}
			set
			{
				if ((this._blo_ativo != value))
				{
					this.SendPropertyChanging();
					this._blo_ativo = value;
					this.SendPropertyChanged("blo_ativo");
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
					this.SendPropertyChanging();
					this._sys_dInsert = value;
					this.SendPropertyChanged("sys_dInsert");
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
					this.SendPropertyChanging();
					this._sys_dUpdate = value;
					this.SendPropertyChanged("sys_dUpdate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbBlogUsuarios_tbBlogCategorias", Storage="_tbBlogCategorias", ThisKey="blo_idUsuario", OtherKey="sys_idInsert")]
		public EntitySet<tbBlogCategorias> tbBlogCategorias
		{
			get
			{
				return this._tbBlogCategorias;
			}
			set
			{
				this._tbBlogCategorias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbBlogUsuarios_tbBlogCategorias1", Storage="_tbBlogCategorias1", ThisKey="blo_idUsuario", OtherKey="sys_idUpdate")]
		public EntitySet<tbBlogCategorias> tbBlogCategorias1
		{
			get
			{
				return this._tbBlogCategorias1;
			}
			set
			{
				this._tbBlogCategorias1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbBlogUsuarios_tbBlogDados", Storage="_tbBlogDados", ThisKey="blo_idUsuario", OtherKey="blo_idUsuario")]
		public EntitySet<tbBlogDados> tbBlogDados
		{
			get
			{
				return this._tbBlogDados;
			}
			set
			{
				this._tbBlogDados.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbBlogUsuarios_tbBlogDados1", Storage="_tbBlogDados1", ThisKey="blo_idUsuario", OtherKey="sys_idUpdate")]
		public EntitySet<tbBlogDados> tbBlogDados1
		{
			get
			{
				return this._tbBlogDados1;
			}
			set
			{
				this._tbBlogDados1.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_tbBlogCategorias(tbBlogCategorias entity)
		{
			this.SendPropertyChanging();
			entity.tbBlogUsuarios = this;
		}
		
		private void detach_tbBlogCategorias(tbBlogCategorias entity)
		{
			this.SendPropertyChanging();
			entity.tbBlogUsuarios = null;
		}
		
		private void attach_tbBlogCategorias1(tbBlogCategorias entity)
		{
			this.SendPropertyChanging();
			entity.tbBlogUsuarios1 = this;
		}
		
		private void detach_tbBlogCategorias1(tbBlogCategorias entity)
		{
			this.SendPropertyChanging();
			entity.tbBlogUsuarios1 = null;
		}
		
		private void attach_tbBlogDados(tbBlogDados entity)
		{
			this.SendPropertyChanging();
			entity.tbBlogUsuarios = this;
		}
		
		private void detach_tbBlogDados(tbBlogDados entity)
		{
			this.SendPropertyChanging();
			entity.tbBlogUsuarios = null;
		}
		
		private void attach_tbBlogDados1(tbBlogDados entity)
		{
			this.SendPropertyChanging();
			entity.tbBlogUsuarios1 = this;
		}
		
		private void detach_tbBlogDados1(tbBlogDados entity)
		{
			this.SendPropertyChanging();
			entity.tbBlogUsuarios1 = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbBlogCategorias")]
	public class tbBlogCategorias : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _blo_idCategoria;
		
		private string _blo_descCategoria;
		
		private int _sys_idInsert;
		
		private int _sys_idUpdate;
		
		private System.DateTime _sys_dUpdate;
		
		private System.DateTime _sys_dInsert;
		
		private EntitySet<tbBlogDados> _tbBlogDados;
		
		private EntityRef<tbBlogUsuarios> _tbBlogUsuarios;
		
		private EntityRef<tbBlogUsuarios> _tbBlogUsuarios1;

		#region Construtores

		public tbBlogCategorias()
		{
			this._tbBlogDados = new EntitySet<tbBlogDados>(new Action<tbBlogDados>(this.attach_tbBlogDados), new Action<tbBlogDados>(this.detach_tbBlogDados));
			this._tbBlogUsuarios = default(EntityRef<tbBlogUsuarios>);
			this._tbBlogUsuarios1 = default(EntityRef<tbBlogUsuarios>);
		}
		#endregion
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blo_idCategoria", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int blo_idCategoria
		{
			get
			{
				return this._blo_idCategoria;
			}
			set
			{
				if ((this._blo_idCategoria != value))
				{
					this.SendPropertyChanging();
					this._blo_idCategoria = value;
					this.SendPropertyChanged("blo_idCategoria");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._blo_descCategoria = value;
					this.SendPropertyChanged("blo_descCategoria");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sys_idInsert", DbType="Int NOT NULL")]
		public int sys_idInsert
		{
			get
			{
				return this._sys_idInsert;
			}
			set
			{
				if ((this._sys_idInsert != value))
				{
					if (this._tbBlogUsuarios.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._sys_idInsert = value;
					this.SendPropertyChanged("sys_idInsert");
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
					if (this._tbBlogUsuarios1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._sys_idUpdate = value;
					this.SendPropertyChanged("sys_idUpdate");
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
					this.SendPropertyChanging();
					this._sys_dUpdate = value;
					this.SendPropertyChanged("sys_dUpdate");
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
					this.SendPropertyChanging();
					this._sys_dInsert = value;
					this.SendPropertyChanged("sys_dInsert");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbBlogCategorias_tbBlogDados", Storage="_tbBlogDados", ThisKey="blo_idCategoria", OtherKey="blo_idBlogCategoria")]
		public EntitySet<tbBlogDados> tbBlogDados
		{
			get
			{
				return this._tbBlogDados;
			}
			set
			{
				this._tbBlogDados.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbBlogUsuarios_tbBlogCategorias", Storage="_tbBlogUsuarios", ThisKey="sys_idInsert", OtherKey="blo_idUsuario", IsForeignKey=true)]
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
						previousValue.tbBlogCategorias.Remove(this);
					}
					this._tbBlogUsuarios.Entity = value;
					if ((value != null))
					{
						value.tbBlogCategorias.Add(this);
						this._sys_idInsert = value.blo_idUsuario;
					}
					else
					{
						this._sys_idInsert = default(int);
					}
					this.SendPropertyChanged("tbBlogUsuarios");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbBlogUsuarios_tbBlogCategorias1", Storage="_tbBlogUsuarios1", ThisKey="sys_idUpdate", OtherKey="blo_idUsuario", IsForeignKey=true)]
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
						previousValue.tbBlogCategorias1.Remove(this);
					}
					this._tbBlogUsuarios1.Entity = value;
					if ((value != null))
					{
						value.tbBlogCategorias1.Add(this);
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
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_tbBlogDados(tbBlogDados entity)
		{
			this.SendPropertyChanging();
			entity.tbBlogCategorias = this;
		}
		
		private void detach_tbBlogDados(tbBlogDados entity)
		{
			this.SendPropertyChanging();
			entity.tbBlogCategorias = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="dbblog")]
	public class dbBlogDataContext : System.Data.Linq.DataContext
	{

		private static MappingSource mappingSource = new AttributeMappingSource();
		
		#region Construtores
		public dbBlogDataContext() : 
				base(global::Blog.Classe.Properties.Settings.Default.dbblogConnectionString1, mappingSource)
		{
		}
		
		public dbBlogDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public dbBlogDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public dbBlogDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public dbBlogDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		#endregion
		
		public System.Data.Linq.Table<tbBlogCadastros> tbBlogCadastros
		{
			get
			{
				return this.GetTable<tbBlogCadastros>();
			}
		}
		
		public System.Data.Linq.Table<tbBlogUsuarios> tbBlogUsuarios
		{
			get
			{
				return this.GetTable<tbBlogUsuarios>();
			}
		}
		
		public System.Data.Linq.Table<tbBlogCategorias> tbBlogCategorias
		{
			get
			{
				return this.GetTable<tbBlogCategorias>();
			}
		}
		
		public System.Data.Linq.Table<tbBlogDados> tbBlogDados
		{
			get
			{
				return this.GetTable<tbBlogDados>();
			}
		}
		
		public System.Data.Linq.Table<vwBlog> vwBlog
		{
			get
			{
				return this.GetTable<vwBlog>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.pc_tbBlogCadastros")]
		public int pc_tbBlogCadastros([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> indAcao, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idCadastro, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(300)")] string nome, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(300)")] string email, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(300)")] string interesses, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(300)")] string empresa, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string ip, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> ativo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> retId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] ref string ret)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), indAcao, idCadastro, nome, email, interesses, empresa, ip, ativo, retId, ret);
			retId = ((System.Nullable<int>)(result.GetParameterValue(8)));
			ret = ((string)(result.GetParameterValue(9)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.pc_tbBlogDados")]
		public int pc_tbBlogDados([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> indAcao, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idBlog, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string descTitulo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idBlogCategoria, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string conteudo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string conteudoHTML, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(1000)")] string hash, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(250)")] string urlImg, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> retId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] ref string ret)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), indAcao, idBlog, idUsuario, data, descTitulo, idBlogCategoria, conteudo, conteudoHTML, hash, urlImg, retId, ret);
			retId = ((System.Nullable<int>)(result.GetParameterValue(10)));
			ret = ((string)(result.GetParameterValue(11)));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.pc_tbBlogCategorias")]
		public int pc_tbBlogCategorias([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> indAcao, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idCategoria, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string descCategoria, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> retId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] ref string ret)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), indAcao, idCategoria, descCategoria, idUsuario, retId, ret);
			retId = ((System.Nullable<int>)(result.GetParameterValue(4)));
			ret = ((string)(result.GetParameterValue(5)));
			return ((int)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
