/*
 * Builds T-SQL statements from column, key and constraint descriptions, record filters and plain
 * values, and runs them over the connection kept in Connection; subclasses supply the command
 * factory and the relogin step. Most operations follow one pattern: a virtual DBMSBeforeX hook
 * that can veto, a statement built by string formatting, execution through QueryVoid, QueryScalar
 * or Query, then a virtual DBMSAfterX hook. Execution is serialized by a process-wide lock. While
 * a static closed flag is set, it stops the calling thread through a thread abort. On errors that
 * look like a lost connection, it asks the user to reconnect and then runs the statement again.
 * PrepareBaseValue turns values into literals and operators, BuildWhere assembles them into where
 * clauses, and BuildWalkQuery and BuildAggregateQuery wrap those into selects.
 */
namespace FENVINEX.DBMS
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.SqlClient;
  using System.Diagnostics;
  using System.Globalization;
  using System.Linq;
  using System.Text;
  using System.Threading;
  using System.Windows.Forms;
  using Basement;
  using Trace = Basement.Trace;
  using ThreadState = System.Threading.ThreadState;

  /// <summary>
  /// Subclasses implement QueryBaseDBMSDependent, which builds the command for a statement and its
  /// parameter values, and DBMSRelogin, which TryReconnect calls after the user agrees to
  /// reconnect; they may also override any Before or After hook.
  /// </summary>
  public abstract class SQLProvider: Unique
  {
    #region Параметризуемые сущности

    /// <summary>
    /// Referential actions for the on delete and on update clauses that ForeignKey.ToString prints;
    /// None has no text of its own.
    /// </summary>
    protected enum Action
    {
      None,
      NoAction,
      Cascade,
      SetNull,
      SetDefault
    }

    /// <summary>
    /// Maps a referential action to its T-SQL phrase; None and any undefined value give an empty
    /// string.
    /// </summary>
    protected static string GetActionNativeName(Action action)
    {
      switch (action)
      {
      case Action.NoAction: return "no action";
      case Action.Cascade: return "cascade";
      case Action.SetNull: return "set null";
      case Action.SetDefault: return "set default";
      default: return string.Empty;
      }
    }
    
    /// <summary>
    /// Events a trigger fires on, printed by DBMSCreateTrigger through GetDMLActionNativeName.
    /// </summary>
    protected enum DMLAction
    {
      None,
      Insert,
      Update,
      Delete
    }

    protected static string GetDMLActionNativeName(DMLAction action)
    {
      switch (action)
      {
      case DMLAction.Insert: return "insert";
      case DMLAction.Update: return "update";
      case DMLAction.Delete: return "delete";
      default: return string.Empty;
      }
    }

    /// <summary>
    /// Trigger timing; After prints after, InsteadOf prints instead of, and None an empty string.
    /// </summary>
    protected enum ActionTime
    {
      None,
      After,
      InsteadOf
    }

    protected static string GetActionTimeNativeName(ActionTime actionTime)
    {
      switch (actionTime)
      {
      case ActionTime.After: return "after";
      case ActionTime.InsteadOf: return "instead of";
      default: return string.Empty;
      }
    }
    
    /// <summary>
    /// Aggregate used by DBMSAggregateFunction and by WalkRecordsInfo subqueries, where None (also
    /// named List) means a plain select instead of an aggregate.
    /// </summary>
    protected enum AggregateFunction
    {
      None,
      Avg,
      Min,
      Max,
      Sum,
      Count,
      CountBig,
      /// <summary>
      /// List and MaximalValue carry the same values as None and Max, so every switch treats them
      /// exactly like those members.
      /// </summary>
      List = None, MaximalValue = Max
    }

    protected static string GetAggregateFunctionNativeName(AggregateFunction func)
    {
      switch (func)
      {
      case AggregateFunction.Avg:      return "avg";
      case AggregateFunction.Min:      return "min";
      case AggregateFunction.Max:      return "max";
      case AggregateFunction.Sum:      return "sum";
      case AggregateFunction.Count:    return "count";
      // CountBig prints count_big, the T-SQL count that returns bigint instead of int.
      case AggregateFunction.CountBig: return "count_big";
      default:                         return string.Empty;
      }
    }

    /// <summary>
    /// One order by entry; BuildWalkQuery joins the ToString results with commas, so ("Name",
    /// false) contributes Name desc.
    /// </summary>
    protected class SortedColumn
    {
      private readonly string _name;
      private readonly bool _asc;

      public string Name
      {
        get { return _name;}
      }

      public bool Asc
      {
        get { return _asc;}
      }

      public override string ToString()
      {
        return string.Format("{0} {1}", _name, _asc ? "asc" : "desc");
      }

      public SortedColumn(string name, bool asc)
      {
        _name = name;
        _asc = asc;
      }
    }

    /// <summary>
    /// Comparison kept by ConditionRightPartValue and WalkRecordsInfo and turned into an SQL
    /// operator by PrepareBaseValue.
    /// </summary>
    protected enum CompareType
    {
      None,
      Equals,
      NotEquals,
      In,
      More,
      Less,
      MoreOrEquals,
      LessOrEquals,
      Like,
      /// <summary>
      /// Every alias shares the value of a base member, so a switch cannot tell them apart: IsNull
      /// and EqualIgnoreCase act as Equals, EqualTo and InList as In, StartWith and ContentOf as
      /// Like.
      /// </summary>
      Equal = Equals, EqualTo = In, Set = Equals, EqualWithoutCase = Equals, EqualIgnoreCase = Equals, IsNull = Equals,
      NotEqual = NotEquals, Greater = More, GreaterOrEqual = MoreOrEquals, LessOrEqual = LessOrEquals, InList = In,
      LikeANY = Like, StartWith = Like, ContentOf = Like
    }

    /// <summary>
    /// How a condition joins the one before it in BuildWhere: Or writes or, while And and None both
    /// write and.
    /// </summary>
    protected enum ConnectionType
    {
      None,
      And,
      Or
    }

    /// <summary>
    /// Attached as the Tag of a NamedValuesArray item, it sets the connector and the slot of that
    /// item's condition in the where clause. Index 0 puts the condition first; items without a tag
    /// take the slot equal to their position in the walk.
    /// </summary>
    protected sealed class FieldConnection
    {
      private readonly ConnectionType _type;
      private readonly int            _index;

      public ConnectionType Type
      {
        get { return _type;}
      }

      public int Index
      {
        get { return _index;}
      }

      public FieldConnection(ConnectionType type, int index)
      {
        _type  = type;
        _index = index;
      }
    }

    /// <summary>
    /// Right side of a condition with its own comparison and a unicode flag; PrepareBaseValue
    /// formats Value first and then replaces the sign according to CompareType.
    /// </summary>
    protected sealed class ConditionRightPartValue
    {
      private readonly CompareType _compareType;
      private readonly object      _value;
      private readonly bool        _isUnicode;

      public bool IsUnicode
      {
        get { return _isUnicode; }
      }

      public object Value
      {
        get { return _value;}
      }

      public CompareType CompareType
      {
        get { return _compareType;}
      }
      
      public ConditionRightPartValue(CompareType compareType, bool isUnicode, object value)
      {
        _compareType = compareType;
        _value       = value;
        _isUnicode   = isUnicode;
      }
      
      /// <summary>
      /// Non-unicode form: the formatted literal gets no N prefix.
      /// </summary>
      public ConditionRightPartValue(CompareType compareType, object value): 
        this(compareType, false, value)
      {
      }

      /// <summary>
      /// A unicode condition on the text enclosed in "%" wildcards: "ab" gives N'%ab%'. Both kinds
      /// (ContentOf, StartWith) are spellings of Like, so the first one is the compare type.
      /// </summary>
      public static ConditionRightPartValue Enclose(string value, CompareType compareType, CompareType alternativeCompareType)
      {
        return new ConditionRightPartValue(compareType, true, "%" + value + "%");
      }
    }

    /// <summary>
    /// Describes a subquery used as a condition value. PrepareBaseValue builds it with
    /// BuildAggregateQuery when AggregateFunction is not None, otherwise with BuildWalkQuery, and
    /// compares the field with it using CompareType. ("Orders", null, [CustomerId], In) yields
    /// CustomerId in (select CustomerId from Orders).
    /// </summary>
    protected sealed class WalkRecordsInfo
    {
      private readonly string                             _tableName;
      private readonly NamedValuesArray                   _knownFields;
      private readonly List<string>                       _interestingFields;
      private readonly CompareType                        _compareType;
      private readonly AggregateFunction                  _aggregateFunction;

      public AggregateFunction AggregateFunction
      {
        get { return _aggregateFunction; }
      }

      public CompareType CompareType
      {
        get { return _compareType;}
      }

      public string TableName
      {
        get { return _tableName;}
      }

      public NamedValuesArray KnownFields
      {
        get { return _knownFields;}
      }

      public List<string> InterestingFields
      {
        get { return _interestingFields;}
      }

      /// <summary>
      /// CompareType defaults to Equals, so a subquery without an explicit comparison is matched
      /// with =. With an aggregate, only the first of interestingFields is used, and a null list
      /// aggregates over *.
      /// </summary>
      public WalkRecordsInfo(string tableName, NamedValuesArray knownFields, 
        List<string> interestingFields, CompareType compareType = CompareType.Equals, AggregateFunction aggregateFunction = AggregateFunction.None)
      {
        _tableName         = tableName;
        _knownFields       = knownFields;
        _interestingFields = interestingFields;
        _compareType       = compareType;
        _aggregateFunction = aggregateFunction;
      }
    }
    
    /// <summary>
    /// A column reference used as a value: PrepareBaseValue inserts ToString unquoted, so a
    /// condition or assignment can point at another column instead of a literal.
    /// </summary>
    public class TableFieldName
    {
      private readonly string _table;
      private readonly string _field;
      
      private readonly string _afterActionString;
      private readonly string _beforeActionString;
      
      /// <summary>
      /// Prints before text, table, a dot, field and after text with no spaces: ("t", "qty", "+1")
      /// gives t.qty+1, and a before text of - gives -t.qty.
      /// </summary>
      public override string ToString()
      {
        return string.Format("{0}{1}.{2}{3}", _beforeActionString, _table, _field, _afterActionString);
      }
      
      /// <summary>
      /// Both extra texts are empty, so this prints only table.field.
      /// </summary>
      public TableFieldName(string table, string field)
        : this(table, field, string.Empty, string.Empty)
      {}
      
      public TableFieldName(string table, string field, string afterActionString)
        : this(table, field, afterActionString, string.Empty)
      {}

      public TableFieldName(string table, string field, string afterActionString, string beforeActionString)
      {
        _table              = table;
        _field              = field;
        _afterActionString  = afterActionString;
        _beforeActionString = beforeActionString;
      }
    }
    #endregion Параметризуемые сущности

    #region Элементы данных таблиц
    /// <summary>
    /// Column types printed by Field.GetTypeNativeName; aliases share the value of a base member
    /// and print that member's name.
    /// </summary>
    protected enum FieldType
    {
      None,
      Integer,
      SmallInt,
      TinyInt,
      BigInt,
      Decimal,
      Numeric,
      Real,
      Float,
      Money,
      SmallMoney,
      Char,
      VarChar,
      NChar,
      NVarChar,
      DateTime,
      SmallDateTime,
      Date,
      Time,
      DateTime2,
      DateTimeOffset,
      Binary,
      VarBinary,
      Bit,
      Text,
      NText,
      Image,
      UniqueIdentifier,
      SqlVariant,
      HierarchyId,
      Timestamp,
      /// <summary>
      /// For example String gives nvarchar, Guid uniqueidentifier, Boolean bit, Long and NUMBER
      /// integer, DATE datetime, Currency real and Blob varbinary.
      /// </summary>
      String = NVarChar, STRING = NVarChar, Guid = UniqueIdentifier, UniqueAscii = UniqueIdentifier, Boolean = Bit,
      LOGICAL_BOOLEAN = Bit, Double = Float, FLOAT = Float, Byte = TinyInt, Enum = TinyInt, Long = Integer,
      NUMBER = Integer, DATE = DateTime, DateAndTime = DateTime, Currency = Real, Blob = VarBinary, BLOB = VarBinary
    }

    /// <summary>
    /// Column definition whose ToString is the column clause of create table, alter table add and
    /// alter column, in the order name, type, nullability, identity.
    /// </summary>
    protected sealed class Field
    {
      private string        _name;
      private FieldType     _type;
      /// <summary>
      /// Length or precision; -1 leaves out the parentheses, and for Binary and VarBinary
      /// int.MaxValue prints MAX.
      /// </summary>
      private int           _typeParam1;
      /// <summary>
      /// Scale for Decimal and Numeric; -1 leaves out the comma part.
      /// </summary>
      private int           _typeParam2;
      private bool          _nullAllowed;
      /// <summary>
      /// Readonly and set only by the constructors: the one-argument constructor makes an identity
      /// column, the other one never does.
      /// </summary>
      private readonly bool _identity;

      public string Name
      {
        get { return _name; }
        set { _name = value; }
      }
  
      public FieldType Type
      {
        get { return _type; }
        set { _type = value; }
      }

      public int TypeParam1
      {
        get { return _typeParam1; }
        set { _typeParam1 = value; }
      }

      public int TypeParam2
      {
        get { return _typeParam2; }
        set { _typeParam2 = value; }
      }

      public bool NullAllowed
      {
        get { return _nullAllowed; }
        set { _nullAllowed = value; }
      }

      public bool Identity
      {
        get { return _identity; }
      }
      
      /// <summary>
      /// Builds the T-SQL type from Type and the two parameters. Decimal with 18 and 2 gives
      /// decimal(18,2), and with 18 and -1 it gives decimal(18). NVarChar with 50 gives
      /// nvarchar(50), and VarBinary with int.MaxValue gives varbinary(MAX). Types without
      /// parameters, such as Real or Money, ignore them.
      /// </summary>
      public string GetTypeNativeName()
      {
        switch (_type)
        {
        case FieldType.Integer: return "integer";
        case FieldType.SmallInt: return "smallint";
        case FieldType.TinyInt: return "tinyint";
        case FieldType.BigInt: return "bigint";
        case FieldType.Decimal: 
          return "decimal(" + _typeParam1.ToString(CultureInfo.InvariantCulture) +
              (_typeParam2 >= 0? "," + _typeParam2.ToString(CultureInfo.InvariantCulture): string.Empty) + ")";
        case FieldType.Numeric:
          return "numeric(" + _typeParam1.ToString(CultureInfo.InvariantCulture) +
              (_typeParam2 >= 0? "," + _typeParam2.ToString(CultureInfo.InvariantCulture): string.Empty) + ")";
        case FieldType.Real: return "real";
        case FieldType.Float: return "float" + (_typeParam1 >= 0? "(" + _typeParam1.ToString(CultureInfo.InvariantCulture) + ")": string.Empty);
        case FieldType.Money: return "money";
        case FieldType.SmallMoney: return "smallmoney";
        case FieldType.Char: return "char" + (_typeParam1 >= 0? "(" + _typeParam1.ToString(CultureInfo.InvariantCulture) + ")": string.Empty);
        case FieldType.VarChar: return "varchar" + (_typeParam1 >= 0? "(" + _typeParam1.ToString(CultureInfo.InvariantCulture) + ")": string.Empty);
        case FieldType.NChar: return "nchar" + (_typeParam1 >= 0? "(" + _typeParam1.ToString(CultureInfo.InvariantCulture) + ")": string.Empty);
        case FieldType.NVarChar: return "nvarchar" + (_typeParam1 >= 0? "(" + _typeParam1.ToString(CultureInfo.InvariantCulture) + ")": string.Empty);
        case FieldType.DateTime: return "datetime";
        case FieldType.SmallDateTime: return "smalldatetime"; 
        case FieldType.Date: return "date";
        case FieldType.Time: return "time";
        case FieldType.DateTime2: return "datetime2";
        case FieldType.DateTimeOffset: return "datetimeoffset";
        case FieldType.Binary: return "binary" + (_typeParam1 >= 0? "(" +
                                                                  (_typeParam1 != int.MaxValue? _typeParam1.ToString(CultureInfo.InvariantCulture): "MAX") +
                                                                  ")": string.Empty);
        case FieldType.VarBinary: return "varbinary" + (_typeParam1 >= 0 ? "(" +
                                                                           (_typeParam1 != int.MaxValue ? _typeParam1.ToString(CultureInfo.InvariantCulture) : "MAX") +
                                                                           ")" : string.Empty);
        case FieldType.Bit: return "bit";
        case FieldType.Text: return "text";
        case FieldType.NText: return "ntext";
        case FieldType.Image: return "image";
        case FieldType.UniqueIdentifier: return "uniqueidentifier";
        case FieldType.SqlVariant: return "sql_variant";
        case FieldType.HierarchyId: return "hierarchyid";
        case FieldType.Timestamp: return "timestamp";
        default: return string.Empty;
        }
      }

      public string GetNullAllowedNativeName()
      {
        if (_nullAllowed)
          return "null";

        return "not null";
      }

      /// <summary>
      /// Joins name, type and nullability with spaces and adds identity last: new Field("Id")
      /// prints Id integer not null identity, and new Field("Name", FieldType.NVarChar, 100, -1,
      /// true) prints Name nvarchar(100) null.
      /// </summary>
      public override string ToString()
      {
        var res = string.Format("{0} {1} {2}", _name, GetTypeNativeName(), GetNullAllowedNativeName());

        if (_identity)
          res = string.Format("{0} identity", res);

        return res;
      }

      /// <summary>
      /// Identity column constructor: integer, not null, no size parameters.
      /// </summary>
      public Field(string name)
      {
        _name        = name;
        _type        = FieldType.Integer;
        _typeParam1  = -1;
        _typeParam2  = -1;
        _nullAllowed = false;
        _identity    = true;
      }

      /// <summary>
      /// Regular column constructor; a column is not null unless nullAllowed is passed, and never
      /// identity.
      /// </summary>
      public Field(string name, FieldType type, int typeParam1 = -1, int typeParam2 = -1, bool nullAllowed = false) 
      {
        _name        = name;
        _type        = type;
        _typeParam1  = typeParam1;
        _typeParam2  = typeParam2;
        _nullAllowed = nullAllowed;
        _identity    = false;
      }
    }

    /// <summary>
    /// Unique constraint clause for create table or alter table add; the constraint name is kept by
    /// the Named base through SetName.
    /// </summary>
    protected sealed class Uniques: Named
    {
      private readonly List<string> _fieldsNames;

      public override string ToString()
      {
        // Appends "name, " for each field and then cuts the last two characters, so a and b give
        // "a, b"; an empty list stays empty and prints as ().
        var         fieldsNames = _fieldsNames.Aggregate(string.Empty, (current, field) => current + string.Format("{0}, ", field));
        if (fieldsNames.Length > 0)
          fieldsNames = fieldsNames.Substring(0, fieldsNames.Length - 2);

        return string.Format("constraint {0} unique ({1})", Name, fieldsNames);
      }

      public Uniques(string constraintName, List<string> fieldsNames)
      {
        SetName(constraintName);
        _fieldsNames = fieldsNames;
      }
    }

    /// <summary>
    /// Primary key clause built like Uniques, for example constraint PK_T primary key (Id).
    /// </summary>
    protected sealed class PrimaryKey: Named
    {
      private readonly List<string> _fieldsNames;
      
      public override string ToString()
      {
        var         fieldsNames = _fieldsNames.Aggregate(string.Empty, (current, field) => current + string.Format("{0}, ", field));
        if (fieldsNames.Length > 0)
          fieldsNames = fieldsNames.Substring(0, fieldsNames.Length - 2);

        return string.Format("constraint {0} primary key ({1})", Name, fieldsNames);
      }

      public PrimaryKey(string constraintName, List<string> fieldsNames)
      {
        SetName(constraintName);
        _fieldsNames = fieldsNames;
      }
    }

    /// <summary>
    /// Foreign key clause: child columns, parent table and parent columns, plus the delete and
    /// update actions.
    /// </summary>
    protected sealed class ForeignKey: Named
    {
      private readonly List<string>   _fieldsNames;
      private readonly string         _parentTableName;
      private readonly List<string>   _parentFieldsNames;
      private readonly Action         _onDelete;
      private readonly Action         _onUpdate;

      public override string ToString()
      {
        var         fieldsNames = _fieldsNames.Aggregate(string.Empty, (current, field) => current + string.Format("{0}, ", field));
        if (fieldsNames.Length > 0)
          fieldsNames = fieldsNames.Substring(0, fieldsNames.Length - 2);

        var         parentFieldsNames = _parentFieldsNames.Aggregate(string.Empty, (current, field) => current + string.Format("{0}, ", field));
        if (parentFieldsNames.Length > 0)
          parentFieldsNames = parentFieldsNames.Substring(0, parentFieldsNames.Length - 2);

        // With fields [CustomerId], parent Customers [Id], Cascade and NoAction this prints
        // constraint FK_X foreign key (CustomerId) references Customers (Id) on delete cascade on
        // update no action.
        return string.Format("constraint {0} foreign key ({1}) references {2} ({3}) on delete {4} on update {5}",
          Name, fieldsNames, _parentTableName, parentFieldsNames, SQLProvider.GetActionNativeName(_onDelete), SQLProvider.GetActionNativeName(_onUpdate));
      }
    
      public ForeignKey(string constraintName, List<string> fieldNames, string parentTableName, 
        List<string> parentFieldsNames, Action onDelete, Action onUpdate)
      {
        SetName(constraintName);
        _fieldsNames     = fieldNames;
        _parentTableName = parentTableName;
        _parentFieldsNames = parentFieldsNames;
        _onDelete        = onDelete;
        _onUpdate        = onUpdate;
      }
    }
    #endregion Элементы данных таблиц

    #region Свойства-сущности

    #region Протоколирование

    /// <summary>
    /// Static, so one statement at a time runs across every provider instance in the process.
    /// QueryVoid, QueryScalar, DBMSRestore and DBMSWalkRecordsByKnownFields take it before the
    /// connection-close lock. Monitor locks are reentrant, so a thread holding it through
    /// GetDBAccess can still call the query helpers.
    /// </summary>
    private static readonly object _DBAccess = new object();

    /// <summary>
    /// IsConnected is true only when this connection is set and the static closed flag is false, so
    /// assigning a connection does not by itself make the provider connected.
    /// </summary>
    protected IDbConnection Connection
    {
      get { return _connection;}
      set { _connection = value;}
    }
    
    /// <summary>
    /// Static flag shared by all instances; while it is true every query helper stops the calling
    /// thread instead of sending a statement. DBMSDisconnect sets it to true.
    /// </summary>
    protected static bool ConnectionClosed
    {
      get { return _connectionClosed;}
      set { _connectionClosed = value;}
    }

    /// <summary>
    /// Held while a command executes and while DBMSDisconnect closes the connection, so a
    /// disconnect from another thread waits for the running command.
    /// </summary>
    protected static object ConnectionCloseLocker
    {
      get { return _connectionCloseLocker;}
    }
    
    /// <summary>
    /// Returns the process-wide statement lock so a caller can keep several statements together
    /// under one lock.
    /// </summary>
    public object GetDBAccess()
    {
      return _DBAccess;
    }

    /// <summary>
    /// Starts true: until it is cleared through ConnectionClosed, every query aborts the calling
    /// thread.
    /// </summary>
    private static bool _connectionClosed = true;

    private static readonly object _connectionCloseLocker = new object();

    #endregion Протоколирование

    #region Переменные состояния

    private string _dataSource;
    /// <summary>
    /// Name of the selected database. DBMSConnectDatabase sets it after its use statement, and
    /// DBMSDisconnect and dropping the selected database clear it. DBMSRestore, DBMSDeleteDatabase
    /// and TryReconnect read it to return to that database.
    /// </summary>
    private string    _database = string.Empty;
    private string          _user;
    private string      _password;
    private bool _allowMulticonnect;
    private AuthenticationType _authType;
    private IDbConnection       _connection;

    /// <summary>
    /// Receives the error details that DBMSTransactionsCount and DBMSCancelAllTransactions log
    /// before rethrowing.
    /// </summary>
    private readonly WindowsLog _log;

    protected WindowsLog WindowsLog
    {
      get { return _log;}
    }

    protected SQLProvider()
    {
      _log = new WindowsLog();
    }
    #endregion Переменные состояния

    #endregion Свойства-сущности

    #region Конструирование интерфейса

    /// <summary>
    /// Doubles single quotes so the text fits inside a '...' literal: it's becomes it''s. Null
    /// stays null, which string.Format prints as nothing.
    /// </summary>
    private static string EscapeLiteral(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Wraps a name in brackets and doubles any closing bracket: a]b becomes [a]]b], and null
    /// becomes [].
    /// </summary>
    private static string QuoteIdentifier(string name)
    {
      return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Before hooks return false to skip an operation, and the operation then skips its After hook
    /// too; here the skipped login query returns an empty array.
    /// </summary>
    protected virtual bool DBMSBeforeGetConnectedLogins()
    {
      return true;
    }

    /// <summary>
    /// Lets a subclass filter or reorder the lowercased login names before they are returned.
    /// </summary>
    protected virtual string[] DBMSAfterGetConnectedLogins(List<string> realLogins)
    {
      return realLogins.ToArray();
    }

    /// <summary>
    /// Collects the login of every session that sp_who reports, lowercased, in the order sp_who
    /// returns them; a session without a login contributes null.
    /// </summary>
    protected string[] DBMSGetConnectedLogins()
    {
      if (!DBMSBeforeGetConnectedLogins())
        return new string[0];

      // The temporary table's columns must match the result set of sp_who in count and order,
      // since insert ... exec maps columns by position.
      var         fields = new List<Field> {
          new Field("spid", FieldType.Integer, -1, -1, true),
          new Field("ecid", FieldType.Integer, -1, -1, true),
          new Field("status", FieldType.VarChar, 50, -1, true),
          new Field("loginame", FieldType.VarChar, 50, -1, true),
          new Field("hostname", FieldType.VarChar, 50, -1, true),
          new Field("blk", FieldType.Integer, -1, -1, true),
          new Field("bdname", FieldType.VarChar, 50, -1, true),
          new Field("cmd", FieldType.VarChar, 50, -1, true),
          new Field("request_id", FieldType.Integer, -1, -1, true)
        };

      // A # table belongs to this connection's session, so the create, insert, select and drop
      // must all run on the same connection.
      DBMSCreateTable("#tmp", fields, null, null, null);
      QueryVoid("insert into #tmp exec sp_who;", null);

      var         loginsInfo = DBMSWalkRecordsByKnownFields("#tmp", null, new List<string> {"loginame"});
      // ToList reads every row now: the walk is lazy and holds the statement lock, so it has to be
      // finished before #tmp is dropped.
      var         realLogins = (from loginInfo in loginsInfo let login = loginInfo.GetValue("loginame") as string select login == null ? null : login.ToLower()).ToList();

      DBMSDeleteTable("#tmp");
      
      return DBMSAfterGetConnectedLogins(realLogins);
    }

    protected virtual bool DBMSBeforeGetLogin()
    {
      return true;
    }

    protected virtual string DBMSAfterGetLogin(string realLogin)
    {
      return realLogin;
    }

    /// <summary>
    /// Asks the server for the login of the current session; a null, DBNull or non-string result
    /// becomes an empty string before the After hook sees it.
    /// </summary>
    protected string DBMSGetLogin()
    {
      if (!DBMSBeforeGetLogin())
        return string.Empty;

      var         res = QueryScalar("select suser_name();") as string ?? string.Empty;

      return DBMSAfterGetLogin(res);
    }
    
    /// <summary>
    /// Fixed server and database roles, mapped to their system names by GetFixedRoleNativeName.
    /// </summary>
    protected enum FixedRole
    {
      None,
      SystemAdministrator,
      ServerAdministrator,
      SetupAdministrator,
      SecurityAdministrator,
      ProcessAdministrator,
      DatabaseCreator,
      DiskAdministrator,
      DatabaseOwner,
      DatabaseAccessAdministrator,
      DatabaseDataReader,
      DatabaseDataWriter,
      DatabaseDDLAdministrator,
      DatabaseSecurityAdministrator,
      DatabaseBackupOperator,
      DatabaseDenyDataReader,
      DatabaseDenyDataWriter,
      PriceMatcherUser = DatabaseOwner
    }

    /// <summary>
    /// None and undefined values give an empty role name.
    /// </summary>
    protected static string GetFixedRoleNativeName(FixedRole role)
    {
      switch (role)
      {
      case FixedRole.DatabaseAccessAdministrator: return "db_accessadmin";
      case FixedRole.DatabaseBackupOperator: return "db_backupoperator";
      case FixedRole.DatabaseCreator: return "dbcreator";
      case FixedRole.DatabaseDataReader: return "db_datareader";
      case FixedRole.DatabaseDataWriter: return "db_datawriter";
      case FixedRole.DatabaseDDLAdministrator: return "db_ddladmin";
      case FixedRole.DatabaseDenyDataReader: return "db_denydatareader";
      case FixedRole.DatabaseDenyDataWriter: return "db_denydatawriter";
      case FixedRole.DatabaseOwner: return "db_owner";
      case FixedRole.DatabaseSecurityAdministrator: return "db_securityadmin";
      case FixedRole.DiskAdministrator: return "diskadmin";
      case FixedRole.ProcessAdministrator: return "processadmin";
      case FixedRole.SecurityAdministrator: return "securityadmin";
      case FixedRole.ServerAdministrator: return "serveradmin";
      case FixedRole.SetupAdministrator: return "setupadmin";
      case FixedRole.SystemAdministrator: return "sysadmin";
      default: return string.Empty;
      }
    }

    protected virtual bool DBMSBeforeAddUserToRole(string username, FixedRole role)
    {
      return true;
    }

    protected virtual void DBMSAfterAddUserToRole(string username, FixedRole role)
    {
    }

    /// <summary>
    /// Adds a database user to a role with sp_addrolemember; the role name comes from the fixed
    /// mapping, and only the user name is escaped.
    /// </summary>
    protected void DBMSAddUserToRole(string username, FixedRole role)
    {
      if (!DBMSBeforeAddUserToRole(username, role))
        return;

      QueryVoid(string.Format("exec sp_addrolemember @rolename='{0}', @membername='{1}';", GetFixedRoleNativeName(role), EscapeLiteral(username)), null);

      DBMSAfterAddUserToRole(username, role);
    }

    protected virtual bool DBMSBeforeBackup(string dbName, string filePath)
    {
      return true;
    }

    protected virtual void DBMSAfterBackup(string dbName, string filePath)
    {
    }

    /// <summary>
    /// Backs up a whole database to a file; with init overwrites any backup sets already in that
    /// file.
    /// </summary>
    protected void DBMSBackup(string dbName, string filePath)
    {
      if (!DBMSBeforeBackup(dbName, filePath))
        return;

      QueryVoid(string.Format("backup database {0} to disk = '{1}' with init;", QuoteIdentifier(dbName), EscapeLiteral(filePath)), null);

      DBMSAfterBackup(dbName, filePath);
    }

    protected virtual bool DBMSBeforeRestore(string backupFilePath)
    {
      return true;
    }

    protected virtual void DBMSAfterRestore(string backupFilePath)
    {
    }

    /// <summary>
    /// Restores a backup over the selected database while keeping its file locations. First, under
    /// both locks, two reads run: the backup's file list gives the logical names of its data and
    /// log files, then sys.master_files gives the physical paths the selected database uses. The
    /// session then moves to master, restores with replace while moving each logical file onto the
    /// matching current path, and selects the database again.
    /// </summary>
    protected void DBMSRestore(string backupFilePath)
    {
      if (!DBMSBeforeRestore(backupFilePath))
        return;

      var         dataFilePath = string.Empty;
      var         logFilePath = string.Empty;
      var         dataLogicalName = string.Empty;
      var         logLogicalName = string.Empty;

      try
      {
        lock (_DBAccess)
        {
          // Pass 0 reads restore filelistonly, and pass 1 reads sys.master_files. The second query
          // aliases its columns to LOGICALNAME and PHYSICALNAME, so one lowercase name match
          // serves both passes.
          for (int i = 0; i < 2; i++)
          {
            var query = i == 0
                ? string.Format("restore filelistonly from disk = '{0}';", EscapeLiteral(backupFilePath))
                : string.Format("select TYPE, NAME as LOGICALNAME, PHYSICAL_NAME as PHYSICALNAME from SYS.MASTER_FILES where DATABASE_ID = DB_ID(N'{0}');", EscapeLiteral(_database));

            // With the connection marked closed, aborting the current thread raises a
            // ThreadAbortException that the outer catch resets, so the restore ends quietly
            // without restoring; the return runs only when an abort was already pending.
            if (_connectionClosed)
            {
              if (Thread.CurrentThread.ThreadState != ThreadState.AbortRequested && 
                  Thread.CurrentThread.ThreadState != ThreadState.Aborted)
                Thread.CurrentThread.Abort();

              return;
            }

            lock (_connectionCloseLocker)
            {
              IDbCommand command;
              var reader = Query(query, out command);
              
              try
              {
                while (reader.Read())
                {
                  var fieldsCount = reader.FieldCount;
                
                  // 'A' marks a row that is neither data nor log, so neither branch below takes
                  // it.
                  var isData = 'A';
                  var logicalName = string.Empty;
                  var physicalName = string.Empty;

                  for (var f = 0; f < fieldsCount; f++)
                  {
                    var fieldName = reader.GetName(f).ToLower();

                    if (fieldName == "type")
                    {
                      var val = reader.GetValue(f);
                      // In pass 0 the Type column is text and its first letter is kept (D for
                      // data, L for log), while a non-string value gives 'A'. In pass 1 the type
                      // is a tinyint: 0 gives D and any other number gives L.
                      isData = i == 0 ? val is string ? (val as string)[0] : 'A' : (byte)val == 0 ? 'D' : 'L';
                    }
                    else if (fieldName == "logicalname")
                      logicalName = reader.GetValue(f) as string;
                    else if (fieldName == "physicalname")
                      physicalName = reader.GetValue(f) as string;
                  }

                  // When several files share a kind, the last row read wins.
                  if (isData == 'D')
                  {
                    if (i == 0)
                      dataLogicalName = logicalName;
                    else
                      dataFilePath = physicalName;
                  }
                  else if (isData == 'L')
                  {
                    if (i == 0)
                      logLogicalName = logicalName;
                    else
                      logFilePath = physicalName;
                  }
                }
              }
              finally
              {
                // The reader is closed before its command is disposed, and this runs even when a
                // read throws.
                reader.Close();
                reader.Dispose();
                command.Dispose();
              }
            }
          }
        }
      }
      catch (ThreadAbortException)
      {
        // ResetAbort keeps the runtime from raising the abort again at the end of this catch, so
        // the thread carries on after the return.
        Thread.ResetAbort();
        return;
      }

      // Saved because DBMSConnectDatabase("master") overwrites _database, and SQL Server will not
      // restore a database this session is using.
      var         currentConnection = _database;

      DBMSConnectDatabase("master");

      // With replace overwrites the existing database; each move clause relocates a logical file
      // from the backup to the path found in pass 1.
      QueryVoid(string.Format("restore database {0} from disk = '{1}' with replace, move '{2}' to '{3}', move '{4}' to '{5}';", 
        QuoteIdentifier(currentConnection), EscapeLiteral(backupFilePath), EscapeLiteral(dataLogicalName), EscapeLiteral(dataFilePath), EscapeLiteral(logLogicalName), EscapeLiteral(logFilePath)), null);

      DBMSConnectDatabase(currentConnection);

      DBMSAfterRestore(backupFilePath);
    }

    protected virtual bool DBMSBeforeStartTransaction(string name)
    {
      return true;
    }

    protected virtual void DBMSAfterStartTransaction(string name)
    {
    }

    protected void DBMSStartTransaction(string name)
    {
      if (!DBMSBeforeStartTransaction(name))
        return;

      QueryVoid(string.Format("begin transaction {0};", name), null);

      DBMSAfterStartTransaction(name);
    }

    protected virtual bool DBMSBeforeEndTransaction(string name)
    {
      return true;
    }

    protected virtual void DBMSAfterEndTransaction(string name)
    {
    }

    protected void DBMSEndTransaction(string name)
    {
      if (!DBMSBeforeEndTransaction(name))
        return;

      QueryVoid(string.Format("commit transaction {0};", name), null);

      DBMSAfterEndTransaction(name);
    }

    protected virtual bool DBMSBeforeTransactionsCount()
    {
      return true;
    }

    protected virtual void DBMSAfterTransactionsCount()
    {
    }

    protected int DBMSTransactionsCount()
    {
      if (!DBMSBeforeTransactionsCount())
        return -1;

      var         obj = QueryScalar("SELECT @@TRANCOUNT");
      try
      {
        // @@TRANCOUNT is an int, so the unboxing cast matches; any other result type raises
        // InvalidCastException, which is logged with the actual type and rethrown.
        if (!_connectionClosed)
          return (int) obj;
      }
      catch (Exception e)
      {
        _log.Write(string.Format("Transactions count type is '{0}'", obj == null? "null": obj.GetType().ToString()), EventLogEntryType.Information);
        _log.Write(e.ToString(), EventLogEntryType.Error);
        throw;
      }

      DBMSAfterTransactionsCount();

      return -1;
    }

    protected virtual bool DBMSBeforeCancelAllTransactions(string actionInitiatedCancellation)
    {
      return true;
    }

    protected virtual void DBMSAfterCancelAllTransactions(string actionInitiatedCancellation)
    {
    }

    /// <summary>
    /// Rolls back only when at least one transaction is open; the count check avoids the error a
    /// rollback raises with nothing open. An unnamed rollback undoes every nested level back to the
    /// outermost begin. A count of -1 from a veto or a closed connection skips the rollback.
    /// </summary>
    protected void DBMSCancelAllTransactions(string actionInitiatedCancellation)
    {
      if (!DBMSBeforeCancelAllTransactions(actionInitiatedCancellation))
        return;

      try
      {
        if (DBMSTransactionsCount() >= 1)
        {
          QueryVoid("rollback transaction;", null);

          Trace.Message("All transactions are rolled back. Initiated action = " + actionInitiatedCancellation);
        }
      }
      catch (Exception e)
      {
        _log.Write(e.ToString(), EventLogEntryType.Error);
        throw;
      }
 
      DBMSAfterCancelAllTransactions(actionInitiatedCancellation);
    }

    protected virtual bool DBMSBeforeCreateUser(string name, string login, string password)
    {
      return true;
    }

    protected virtual void DBMSAfterCreateUser(string name, string login, string password)
    {
    }
    
    /// <summary>
    /// Creates a server login with the password and then a user for it in the selected database.
    /// QueryBase traces the first statement as hidden because it contains the word password.
    /// </summary>
    protected void DBMSCreateUser(string name, string login, string password)
    {
      if (!DBMSBeforeCreateUser(name, login, password))
        return;

      QueryVoid(string.Format("create login {0} with password='{1}';", QuoteIdentifier(login), EscapeLiteral(password)), null);
      QueryVoid(string.Format("create user {0} for login {1};", QuoteIdentifier(name), QuoteIdentifier(login)), null);

      DBMSAfterCreateUser(name, login, password);
    }

    /// <summary>
    /// Looks in the server's login list, so it checks logins rather than database users; COUNT(*)
    /// returns an int, matching the cast.
    /// </summary>
    protected bool DBMSCheckUserExists(string login)
    {
      return (int)QueryScalar(string.Format("select COUNT(*) from master.dbo.syslogins where name = '{0}'", EscapeLiteral(login))) > 0;
    }

    protected virtual bool DBMSBeforeRenameUser(string name, string newName)
    {
      return true;
    }

    protected virtual void DBMSAfterRenameUser(string name, string newName)
    {
    }

    /// <summary>
    /// Renames a database user only; DBMSRenameLogin renames the server login, and neither touches
    /// the other.
    /// </summary>
    protected void DBMSRenameUser(string name, string newName)
    {
      if (!DBMSBeforeRenameUser(name, newName))
        return;

      QueryVoid(string.Format("alter user {0} with name = {1};", QuoteIdentifier(name), QuoteIdentifier(newName)), null);

      DBMSAfterRenameUser(name, newName);
    }

    protected virtual bool DBMSBeforeRenameLogin(string name, string newName)
    {
      return true;
    }

    protected virtual void DBMSAfterRenameLogin(string name, string newName)
    {
    }

    protected void DBMSRenameLogin(string name, string newName)
    {
      if (!DBMSBeforeRenameLogin(name, newName))
        return;

      QueryVoid(string.Format("alter login {0} with name = {1};", QuoteIdentifier(name), QuoteIdentifier(newName)), null);

      DBMSAfterRenameLogin(name, newName);
    }

    protected virtual bool DBMSBeforeDeleteUser(string name)
    {
      return true;
    }

    protected virtual void DBMSAfterDeleteUser(string name)
    {
    }

    /// <summary>
    /// Drops only the database user; the server login created by DBMSCreateUser stays.
    /// </summary>
    protected void DBMSDeleteUser(string name)
    {
      if (!DBMSBeforeDeleteUser(name))
        return;

      QueryVoid(string.Format("drop user {0};", QuoteIdentifier(name)), null);

      DBMSAfterDeleteUser(name);
    }
    
    /// <summary>
    /// Reads both values under the close lock, so it never sees a disconnect half done.
    /// </summary>
    public bool IsConnected
    {
      get { lock (_connectionCloseLocker)
        return _connection != null && !_connectionClosed;
      }
    }

    /// <summary>
    /// Closes an open connection, passing any error from Close to Trace.Message and carrying on. It
    /// then disposes the connection and resets the state: connection null, shared closed flag true,
    /// selected database empty. The close lock makes it wait for a running command; a second call
    /// finds no connection and does nothing.
    /// </summary>
    protected void DBMSDisconnect()
    {
      lock (_connectionCloseLocker)
      {
        if (_connection != null)
        {
          if (_connection.State == ConnectionState.Open)
            try
            {
              _connection.Close();
            }
            catch(Exception e)
            {
              Trace.Message(string.Format("Silent kill SQLProvider exception while finalyzing: {0}", e));
            }
          _connection.Dispose();
          _connection = null;
          // The flag is static, so this also stops queries issued through every other instance.
          _connectionClosed = true;
          _database = string.Empty;
        }
      }
    }

    /// <summary>
    /// When the provider is collected, the finalizer thread runs DBMSDisconnect, with the same
    /// effect on the shared closed flag.
    /// </summary>
    ~SQLProvider()
    {
        DBMSDisconnect();
    }

    /// <summary>
    /// Counts user tables (type U) in the selected database by bare name; the schema is not part of
    /// the match.
    /// </summary>
    protected bool IsTableExists(string tableName)
    {
        return (int)QueryScalar(string.Format("SELECT COUNT(*) FROM sys.objects WHERE type = 'U' AND name = '{0}'", EscapeLiteral(tableName))) > 0;
    }

    /// <summary>
    /// Common step of every statement: hands the text to Trace.Message, has the subclass build the
    /// command, and sets a 90-second timeout, since CommandTimeout is in seconds. Text containing
    /// password in any letter case is traced as (hidden) instead.
    /// </summary>
    private IDbCommand QueryBase(string query, object[] paramsForQuery)
    {
      Trace.Message(string.Format("FENVINEX-QUERY: {0}", query.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0 ? "(hidden)" : query));
      var         command = QueryBaseDBMSDependent(query, paramsForQuery);
      command.CommandTimeout = 90;

      return command;
    }

    protected abstract IDbCommand QueryBaseDBMSDependent(string query, object[] paramsForQuery);

    /// <summary>
    /// Runs a statement that returns no rows and gives the affected row count, or -1 when the
    /// connection is marked closed. Both locks are held around execution. On a SqlException,
    /// TryReconnect decides: false wraps the error with the query text and throws, while true sends
    /// the statement again.
    /// </summary>
    private int QueryVoid(string query, object[] paramsForQuery)
    {
      bool        isDead;
      var         affectedCount = -1;

      lock (_DBAccess)
      {
        do
        {
          isDead = false;
  
          try
          {
            // Aborting the current thread raises a ThreadAbortException at once, and the catch
            // below resets it while the flag is set and returns -1. The return here runs only if
            // an abort was already pending.
            if (_connectionClosed)
            {
              if (Thread.CurrentThread.ThreadState != ThreadState.AbortRequested && 
                  Thread.CurrentThread.ThreadState != ThreadState.Aborted)
                Thread.CurrentThread.Abort();

              return affectedCount;
            }

            lock (_connectionCloseLocker)
            {
              var         command = QueryBase(query, paramsForQuery);
              try
              {
                  affectedCount = command.ExecuteNonQuery();
              }
              catch (SqlException e)
              {
                isDead = TryReconnect(e);
                if (!isDead) 
                  throw new Exception(string.Format("Incorrect DBMS Query: '{0}'. Exception raised: '{1}'", query, e), e);
                // When the reconnection succeeds, the loop sends the statement again on the new
                // connection.
                continue;
              }
              finally
              {
                // Runs on every attempt, including the retry path, so each command is disposed
                // before the next one is built.
                command.Dispose();
              }
            }
          }
          catch (ThreadAbortException)
          {
            // Without ResetAbort the runtime raises the abort again at the end of the catch, so an
            // abort requested elsewhere while the connection is open keeps propagating.
            if (_connectionClosed)
              Thread.ResetAbort();
            return -1;
          }
        }
        while (isDead);
      }

      return affectedCount;
    }
    
    public string GetConnectedDataSource()
    {
      return _dataSource;
    }

    /// <summary>
    /// Empty while no database is selected.
    /// </summary>
    public string GetConnectedDatabase()
    {
      return _database;
    }

    public string GetConnectedUser()
    {
      return _user;
    }
    
    /// <summary>
    /// SQLAccount and WindowsAccount are aliases of DBMS and WindowsIntegrated.
    /// </summary>
    protected enum AuthenticationType
    {
      None,
      DBMS,
      WindowsIntegrated,
      SQLAccount = DBMS, WindowsAccount = WindowsIntegrated
    }

    protected void SetAuthenticationType(AuthenticationType authType)
    {
      _authType = authType;
    }
    
    protected AuthenticationType GetAuthenticationType()
    {
      return _authType;
    }

    protected bool AllowMulticonnect
    {
      get { return _allowMulticonnect; }
      set { _allowMulticonnect = value; }
    }

    protected void SetDataSource(string dataSource)
    {
      _dataSource = dataSource;
    }

    protected void SetUser(string user)
    {
      _user = user;
    }

    protected string Password
    {
      get { return _password; }
      set { _password = value; }
    }

    /// <summary>
    /// Decides whether a failed statement is retried. InvalidOperationException and messages that
    /// do not look like a lost connection give false at once. Otherwise it asks the user,
    /// disconnects, calls DBMSRelogin and selects the previous database again. It asks again while
    /// that throws InvalidOperationException or SqlException. A No answer ends the process, and a
    /// completed relogin returns true.
    /// </summary>
    private bool TryReconnect(Exception exception)
    {
      var ex = exception.Message;

      if (exception is InvalidOperationException)
        return false;

      // A message counts as a lost connection when it contains provider followed later by ",
      // error: 0", as in "(provider: X, error: 0 - ...)". It also counts when it contains one of
      // two Russian-language texts meaning a timeout expired or the connection is closed. IndexOf
      // gives -1 when the error part is missing, so that comparison fails.
      if (!((ex.IndexOf("provider", StringComparison.CurrentCultureIgnoreCase) >= 0) && 
            (ex.IndexOf(", error: 0", StringComparison.CurrentCultureIgnoreCase) > ex.IndexOf("provider", StringComparison.CurrentCultureIgnoreCase)) || 
              (ex.IndexOf("Истекло время ожидания", StringComparison.CurrentCultureIgnoreCase) >= 0) ||
              (ex.IndexOf("Подключение закрыто", StringComparison.CurrentCultureIgnoreCase) >= 0)))
        return false;

      var         restart = true;
      var         exit = false;
      var         databaseToRestore = _database;

      while (restart)
      {
        // Any answer other than Yes sets exit.
        exit = Dialogs.ShowWarning(null, Properties.Resources.DBMS_CONNECTION_RECONNECT, MessageBoxButtons.YesNo) != DialogResult.Yes;
        
        // Runs for both answers, so the broken connection is released and the shared closed flag
        // is set before any relogin.
        DBMSDisconnect();

        restart = false;

        if (!exit)
        {
          try
          {
            DBMSRelogin();
            // The name saved before DBMSDisconnect cleared _database is selected again. The next
            // relogin or SQL failure brings the question back through restart.
            if (!string.IsNullOrEmpty(databaseToRestore))
              DBMSConnectDatabase(databaseToRestore);
          }
          catch (InvalidOperationException)
          {
            // A relogin or database selection that fails this way loops back to the question.
            restart = true;
          }
          catch (SqlException)
          {
            restart = true;
          }
        }
        else
        {
          // Kill ends the whole process at once.
          Process.GetCurrentProcess().Kill();
          break;
        }
      }

      // True tells the caller to send its statement again.
      return !exit;
    }

    /// <summary>
    /// Re-establishes the connection after DBMSDisconnect; TryReconnect calls it again while it
    /// throws InvalidOperationException or SqlException.
    /// </summary>
    protected abstract void DBMSRelogin();

    /// <summary>
    /// Executes a statement that returns rows and gives the open reader plus its command. The
    /// caller must close the reader and dispose the command, as DBMSRestore and
    /// DBMSWalkRecordsByKnownFields do in finally blocks. It takes no lock and checks no flag
    /// itself; both callers hold the statement lock.
    /// </summary>
    private IDataReader Query(string query, out IDbCommand commandToRelease)
    {
      var         needRepeat = true;
      IDataReader reader = null;
      commandToRelease = null;

      while (needRepeat)
      {
        needRepeat = false;

        commandToRelease = QueryBase(query, null);
        reader = null;

        try
        {
          reader = commandToRelease.ExecuteReader();
        }
        catch (InvalidOperationException e)
        {
          // An InvalidOperationException goes through TryReconnect too and, when declined, is
          // wrapped with the query text; a declined SqlException is rethrown unchanged.
          needRepeat = TryReconnect(e);
          if (!needRepeat)
            throw new Exception(string.Format("Incorrect DBMS Query: '{0}'. Exception raised: '{1}'", query, e), e);
        }
        catch (SqlException e)
        {
          needRepeat = TryReconnect(e);
          if (!needRepeat)
            throw;
        }
      }

      return reader;
    }

    /// <summary>
    /// Runs a statement and returns the first column of the first row, or null when the connection
    /// is marked closed; locking, abort handling and retry follow QueryVoid. With SqlClient,
    /// ExecuteScalar gives null for an empty result and DBNull for an SQL NULL value.
    /// </summary>
    private object QueryScalar(string query)
    {
      bool        needRepeat;
      object      result = null;

      lock (_DBAccess)
      {
        do
        {
          needRepeat = false;

          try
          {
            if (_connectionClosed)
            {
              if (Thread.CurrentThread.ThreadState != ThreadState.AbortRequested && 
                  Thread.CurrentThread.ThreadState != ThreadState.Aborted)
                Thread.CurrentThread.Abort();

              return null;
            }

            lock (_connectionCloseLocker)
            {
              var         command = QueryBase(query, null);

              // Reset on each attempt so a failed attempt cannot leave an older value behind.
              result = null;

              try
              {
                result = command.ExecuteScalar();
              }
              catch (SqlException e)
              {
                needRepeat = TryReconnect(e);
                if (!needRepeat)
                  throw new Exception(string.Format("Incorrect DBMS Query: '{0}'. Exception raised: '{1}'", query, e), e);
              }
              finally
              {
                command.Dispose();
              }
            }
          }
          catch (ThreadAbortException)
          {
            if (_connectionClosed)
              Thread.ResetAbort();
            return null;
          }
        }
        while (needRepeat);
      }

      return result;
    }

    protected virtual bool DBMSBeforeCreateDatabase(string databaseName)
    {
      return true;
    }

    protected virtual void DBMSAfterCreateDatabase(string databaseName)
    {
    }

    /// <summary>
    /// Creates a database with default files under a bracket-quoted name; the Before hook sees the
    /// name before it is checked.
    /// </summary>
    protected void DBMSCreateDatabase(string databaseName)
    {
      if (!DBMSBeforeCreateDatabase(databaseName))
        return;

      if (string.IsNullOrEmpty(databaseName))
        throw new DBEmptyNameException(null);

      // A name of only blanks trims to an empty string and is refused like null.
      if (string.IsNullOrEmpty(databaseName.Trim()))
        throw new DBEmptyNameException(null);

      var         includeFirstFile = string.Empty;
      
      QueryVoid(string.Format("create database {0}{1};", QuoteIdentifier(databaseName), includeFirstFile), null);

      DBMSAfterCreateDatabase(databaseName);
    }

    protected virtual bool DBMSBeforeDeleteDatabase(string databaseName)
    {
      return true;
    }

    protected virtual void DBMSAfterDeleteDatabase(string databaseName)
    {
    }

    /// <summary>
    /// Drops a database from master, because SQL Server will not drop a database this session is
    /// using. The single_user change with rollback immediate first disconnects other sessions and
    /// rolls back their open transactions, so the drop is not blocked by them.
    /// </summary>
    protected void DBMSDeleteDatabase(string databaseName)
    {
      if (!DBMSBeforeDeleteDatabase(databaseName))
        return;

      var         currentConnection = _database;

      DBMSConnectDatabase("master");

      QueryVoid(string.Format(@"
            alter database {0} 
            set single_user
            with rollback immediate", QuoteIdentifier(databaseName)), null);
      
      QueryVoid(string.Format("drop database {0}", QuoteIdentifier(databaseName)), null);

      // Returns to the previous database unless that one was dropped; in that case the session
      // stays in master and _database is cleared.
      if (currentConnection != databaseName)
        DBMSConnectDatabase(currentConnection);
      else
        _database = string.Empty;

      DBMSAfterDeleteDatabase(databaseName);
    }

    protected virtual bool DBMSBeforeConnectDatabase(string databaseName)
    {
      return true;
    }

    protected virtual void DBMSAfterConnectDatabase(string databaseName)
    {
    }

    /// <summary>
    /// Selects a database with use and records the name in _database; an empty or blank name throws
    /// DBEmptyNameException after the Before hook has run.
    /// </summary>
    protected void DBMSConnectDatabase(string databaseName)
    {
      if (!DBMSBeforeConnectDatabase(databaseName))
        return;

      if (string.IsNullOrEmpty(databaseName))
        throw new DBEmptyNameException(null);

      if (string.IsNullOrEmpty(databaseName.Trim()))
        throw new DBEmptyNameException(null);

      QueryVoid(string.Format("use {0};", QuoteIdentifier(databaseName)), null);

      _database = databaseName;

      DBMSAfterConnectDatabase(databaseName);
    }

    protected virtual bool DBMSBeforeDeleteConstraint(string tableName, string constraintName)
    {
      return true;
    }

    protected virtual void DBMSAfterDeleteConstraint(string tableName, string constraintName)
    {
    }

    /// <summary>
    /// Table and constraint names are inserted as given, without quoting, so they must already be
    /// valid T-SQL names, bracketed where needed.
    /// </summary>
    protected void DBMSDeleteConstraint(string tableName, string constraintName)
    {
      if (!DBMSBeforeDeleteConstraint(tableName, constraintName))
        return;

      QueryVoid(string.Format("alter table {0} drop constraint {1};", tableName, constraintName), null);

      DBMSAfterDeleteConstraint(tableName, constraintName);
    }

    protected virtual bool DBMSBeforeAddForeignKeys(string tableName, IList<ForeignKey> foreignKeys, bool checkExisting)
    {
      return true;
    }

    protected virtual void DBMSAfterAddForeignKeys(string tableName, IList<ForeignKey> foreignKeys, bool checkExisting)
    {
    }

    /// <summary>
    /// Adds all foreign keys in one statement, for example alter table Orders with nocheck add
    /// constraint FK_A ..., constraint FK_B ...;
    /// </summary>
    protected void DBMSAddForeignKeys(string tableName, IList<ForeignKey> foreignKeys, bool checkExisting)
    {
      if (!DBMSBeforeAddForeignKeys(tableName, foreignKeys, checkExisting))
        return;

      var         includeKeys = foreignKeys.Aggregate(string.Empty, (current, foreignKey) => current + string.Format("{0}, ", foreignKey));
      // The list must hold at least one key: with none, Substring gets a length of -2 and throws
      // ArgumentOutOfRangeException.
      includeKeys = includeKeys.Substring(0, includeKeys.Length - 2);

      // checkExisting false adds with nocheck, so rows already in the table are not validated
      // against the new constraints.
      var         exist = checkExisting? string.Empty: "with nocheck ";
      QueryVoid(string.Format("alter table {0} {1}add {2};", tableName, exist, includeKeys), null);

      DBMSAfterAddForeignKeys(tableName, foreignKeys, checkExisting);
    }

    protected virtual bool DBMSBeforeDeleteForeignKeys(string tableName, string foreignKeyName, bool checkExisting)
    {
      return true;
    }

    protected virtual void DBMSAfterDeleteForeignKeys(string tableName, string foreignKeyName, bool checkExisting)
    {
    }

    /// <summary>
    /// Drops one foreign key; checkExisting only reaches the hooks.
    /// </summary>
    protected void DBMSDeleteForeignKey(string tableName, string foreignKeyName, bool checkExisting)
    {
      if (!DBMSBeforeDeleteForeignKeys(tableName, foreignKeyName, checkExisting))
        return;

      var         includeKeys = string.Format("drop constraint {0}, ", foreignKeyName);
      // Cutting the last two characters leaves drop constraint and the name, without the trailing
      // comma and space.
      includeKeys = includeKeys.Substring(0, includeKeys.Length - 2);

      QueryVoid(string.Format("alter table {0} {1};", tableName, includeKeys), null);

      DBMSAfterDeleteForeignKeys(tableName, foreignKeyName, checkExisting);
    }

    protected virtual bool DBMSBeforeAddPrimary(string tableName, PrimaryKey primary, bool checkExisting)
    {
      return true;
    }

    protected virtual void DBMSAfterAddPrimary(string tableName, PrimaryKey primary, bool checkExisting)
    {
    }

    /// <summary>
    /// Adds the primary key clause, for example alter table T add constraint PK_T primary key (Id),
    /// with with nocheck in front of add when checkExisting is false.
    /// </summary>
    protected void DBMSAddPrimary(string tableName, PrimaryKey primary, bool checkExisting)
    {
      if (!DBMSBeforeAddPrimary(tableName, primary, checkExisting))
        return;

      var         exist = checkExisting? string.Empty: "with nocheck ";
      Assert.FailIf(primary == null);
      QueryVoid(string.Format("alter table {0} {1}add {2};", tableName, exist, primary), null);

      DBMSAfterAddPrimary(tableName, primary, checkExisting);
    }

    protected virtual bool DBMSBeforeAddUniques(string tableName, IList<Uniques> uniques, bool checkExisting)
    {
      return true;
    }

    protected virtual void DBMSAfterAddUniques(string tableName, IList<Uniques> uniques, bool checkExisting)
    {
    }

    /// <summary>
    /// Adds unique constraints in one statement in the same form as DBMSAddForeignKeys, and it
    /// likewise needs a non-empty list.
    /// </summary>
    protected void DBMSAddUniques(string tableName, IList<Uniques> uniques, bool checkExisting)
    {
      if (!DBMSBeforeAddUniques(tableName, uniques, checkExisting))
        return;

      var         includeKeys = uniques.Aggregate(string.Empty, (current, unique) => current + string.Format("{0}, ", unique));
      includeKeys             = includeKeys.Substring(0, includeKeys.Length - 2);

      var         exist = checkExisting? string.Empty: "with nocheck ";
      QueryVoid(string.Format("alter table {0} {1}add {2};", tableName, exist, includeKeys), null);

      DBMSAfterAddUniques(tableName, uniques, checkExisting);
    }

    protected virtual bool DBMSBeforDeleteTable(string tableName)
    {
      return true;
    }

    protected virtual void DBMSAfterDeleteTable(string tableName)
    {
    }

    /// <summary>
    /// The table name is inserted as given; DBMSGetConnectedLogins uses this for #tmp.
    /// </summary>
    protected void DBMSDeleteTable(string tableName)
    {
      if (!DBMSBeforDeleteTable(tableName))
        return;

      QueryVoid(string.Format("drop table {0};", tableName), null);

      DBMSAfterDeleteTable(tableName);
    }

    protected virtual bool DBMSBeforeCreateTable(string tableName)
    {
      return true;
    }

    protected virtual void DBMSAfterCreateTable(string tableName)
    {
    }

    /// <summary>
    /// Builds one create table statement with columns first, then unique constraints, the primary
    /// key and foreign keys. Each item is followed by a comma and a space, and the last two
    /// characters are cut. Fields Id and Name with key PK_T give create table T (Id integer not
    /// null identity, Name nvarchar(100) null, constraint PK_T primary key (Id));
    /// </summary>
    protected void DBMSCreateTable(string tableName, IList<Field> fields, IList<Uniques> uniques, PrimaryKey primaryKey, IList<ForeignKey> foreignKeys = null)
    {
      if (!DBMSBeforeCreateTable(tableName))
        return;

      var         includeSettings = fields.Aggregate(string.Empty, (current, field) => current + string.Format("{0}, ", field));

      if (uniques != null)
        includeSettings = uniques.Aggregate(includeSettings, (current, unique) => current + string.Format("{0}, ", unique));

      if (primaryKey != null)
        includeSettings += string.Format("{0}, ", primaryKey);

      if (foreignKeys != null)
        includeSettings = foreignKeys.Aggregate(includeSettings, (current, foreignKey) => current + string.Format("{0}, ", foreignKey));

      if (includeSettings.Length > 0)
        includeSettings = includeSettings.Substring(0, includeSettings.Length - 2);

      QueryVoid(string.Format("create table {0} ({1});", tableName, includeSettings), null);

      DBMSAfterCreateTable(tableName);
    }

    protected virtual bool DBMSBeforeCreateTrigger(string triggerName, string tableName, ActionTime actionTime, DMLAction dmlAction)
    {
      return true;
    }

    protected virtual void DBMSAfterCreateTrigger(string triggerName, string tableName, ActionTime actionTime, DMLAction dmlAction)
    {
    }
    
    /// <summary>
    /// Creates a trigger whose body is statements, appended verbatim after as, for example create
    /// trigger TR ON T after insert as followed by the body. QueryVoid sends it as a batch of its
    /// own, which T-SQL requires for create trigger.
    /// </summary>
    protected void DBMSCreateTrigger(string triggerName, string tableName, ActionTime actionTime, DMLAction dmlAction, string statements)
    {
      if (!DBMSBeforeCreateTrigger(triggerName, tableName, actionTime, dmlAction))
        return;

      QueryVoid(string.Format("create trigger {0} ON {1} {2} {3} as {4}", triggerName, tableName, GetActionTimeNativeName(actionTime), GetDMLActionNativeName(dmlAction), statements), null);

      DBMSAfterCreateTrigger(triggerName, tableName, actionTime, dmlAction);
    }

    protected virtual bool DBMSBeforeDeleteTrigger(string triggerName)
    {
      return true;
    }

    protected virtual void DBMSAfterDeleteTrigger(string triggerName)
    {
    }

    protected void DBMSDeleteTrigger(string triggerName)
    {
      if (!DBMSBeforeDeleteTrigger(triggerName))
        return;

      QueryVoid(string.Format("drop trigger {0}", triggerName), null);

      DBMSAfterDeleteTrigger(triggerName);
    }

    protected virtual bool DBMSBeforeClearTable(string tableName, bool haveForeignKeys)
    {
      return true;
    }

    protected virtual void DBMSAfterClearTable(string tableName, bool haveForeignKeys)
    {
    }

    /// <summary>
    /// SQL Server refuses truncate table on a table referenced by a foreign key, so haveForeignKeys
    /// switches to delete from. Truncate also restarts an identity column, while delete keeps its
    /// current value.
    /// </summary>
    protected void DBMSClearTable(string tableName, bool haveForeignKeys)
    {
      if (!DBMSBeforeClearTable(tableName, haveForeignKeys))
        return;

      QueryVoid(haveForeignKeys
        ? string.Format("delete from {0};", tableName)
        : string.Format("truncate table {0};", tableName), null);

      DBMSAfterClearTable(tableName, haveForeignKeys);
    }

    protected virtual bool DBMSBeforeDeleteRecords(string tableName, NamedValuesArray findValues)
    {
      return true;
    }

    protected virtual void DBMSAfterDeleteRecords(string tableName, NamedValuesArray findValues)
    {
    }

    /// <summary>
    /// Deletes the rows matching findValues; a null or empty findValues gives no where clause and
    /// deletes every row.
    /// </summary>
    protected void DBMSDeleteRecords(string tableName, NamedValuesArray findValues)
    {
      if (!DBMSBeforeDeleteRecords(tableName, findValues))
        return;

      QueryVoid(string.Format("delete from {0}{1};", tableName, BuildWhere(findValues)), null);

      DBMSAfterDeleteRecords(tableName, findValues);
    }

    protected virtual bool DBMSBeforeDeleteIndex(string tableName, string indexName)
    {
      return true;
    }

    protected virtual void DBMSAfterDeleteIndex(string tableName, string indexName)
    {
    }

    /// <summary>
    /// Uses the table.index form of drop index, for example drop index T.IX_A;
    /// </summary>
    protected void DBMSDeleteIndex(string tableName, string indexName)
    {
      if (!DBMSBeforeDeleteIndex(tableName, indexName))
        return;

      QueryVoid(string.Format("drop index {0}.{1};", tableName, indexName, tableName), null);

      DBMSAfterDeleteIndex(tableName, indexName);
    }

    protected virtual bool DBMSBeforeCreateIndex(string tableName, string indexName, List<string> fieldsNames)
    {
      return true;
    }

    protected virtual void DBMSAfterCreateIndex(string tableName, string indexName, List<string> fieldsNames)
    {
    }

    /// <summary>
    /// Field names are joined with a comma and a space: [A, B] gives create index IX on T (A, B);
    /// </summary>
    protected void DBMSCreateIndex(string tableName, string indexName, List<string> fieldsNames)
    {
      if (!DBMSBeforeCreateIndex(tableName, indexName, fieldsNames))
        return;

      var         includeFields = fieldsNames.Aggregate(string.Empty, (current, field) => current + string.Format("{0}, ", field));
      if (includeFields.Length > 0)
        includeFields = includeFields.Substring(0, includeFields.Length - 2);

      QueryVoid(string.Format("create index {0} on {1} ({2});", indexName, tableName, includeFields), null);

      DBMSAfterCreateIndex(tableName, indexName, fieldsNames);
    }

    protected virtual bool DBMSBeforeAddColumn(string tableName, Field newField)
    {
      return true;
    }

    protected virtual void DBMSAfterAddColumn(string tableName, Field newField)
    {
    }

    protected void DBMSAddColumn(string tableName, Field newField)
    {
      if (!DBMSBeforeAddColumn(tableName, newField))
        return;

      QueryVoid(string.Format("alter table {0} add {1};", tableName, newField), null);

      DBMSAfterAddColumn(tableName, newField);
    }

    /// <summary>
    /// Adds a column with a default; the value follows the literal rules of inserted values, so 5
    /// gives default(5) and a string gives a quoted, escaped literal. When the new column is not
    /// null, SQL Server fills existing rows with this default.
    /// </summary>
    protected void DBMSAddColumn(string tableName, Field newField, object Value)
    {
      if (!DBMSBeforeAddColumn(tableName, newField))
        return;

      QueryVoid(string.Format("alter table {0} add {1} default({2});", tableName, newField, PrepareDefaultColumnValue(Value)), null);

      DBMSAfterAddColumn(tableName, newField);
    }

    protected virtual bool DBMSBeforeDeleteColumn(string tableName, string columnName)
    {
      return true;
    }

    protected virtual void DBMSAfterDeleteColumn(string tableName, string columnNamed)
    {
    }

    protected void DBMSDeleteColumn(string tableName, string columnName)
    {
      if (!DBMSBeforeDeleteColumn(tableName, columnName))
        return;

      QueryVoid(string.Format("alter table {0} drop column {1};", tableName, columnName), null);

      DBMSAfterDeleteColumn(tableName, columnName);
    }

    /// <summary>
    /// Renames a column through sp_rename; all three names are escaped because they sit inside
    /// string literals here.
    /// </summary>
    protected void DBMSRenameColumn(string tableName, string oldName, string newName)
    {
      if (!DBMSBeforeRenameColumn(tableName, oldName, newName))
        return;

      QueryVoid(string.Format("EXEC sp_rename '{0}.{1}', '{2}', 'COLUMN';", EscapeLiteral(tableName), EscapeLiteral(oldName), EscapeLiteral(newName)), null);

      DBMSAfterRenameColumn(tableName, oldName, newName);
    }

    protected virtual bool DBMSBeforeRenameColumn(string tableName, string oldName, string newName)
    {
      return true;
    }

    protected virtual void DBMSAfterRenameColumn(string tableName, string oldName, string newName)
    {
    }

    /// <summary>
    /// Changes type and nullability with alter column using the Field clause, for example alter
    /// table T alter column Name nvarchar(200) null;
    /// </summary>
    protected void DBMSChangeColumn(string tableName, Field newField)
    {
      if (!DBMSBeforeChangeColumn(tableName, newField))
        return;

      QueryVoid(string.Format("alter table {0} alter column {1};", tableName, newField), null);

      DBMSAfterChangeColumn(tableName, newField);
    }

    protected virtual bool DBMSBeforeChangeColumn(string tableName, Field newField)
    {
      return true;
    }

    protected virtual void DBMSAfterChangeColumn(string tableName, Field newField)
    {
    }

    /// <summary>
    /// Single-row form; the hooks of the list overload receive a list with one element.
    /// </summary>
    protected void DBMSAddRow(string tableName, INamedList newValues)
    {
      DBMSAddRow(tableName, new List<INamedList> {newValues});
    }

    protected virtual bool DBMSBeforeAddRow(string tableName, IList<INamedList> newValues)
    {
      return true;
    }

    protected virtual void DBMSAfterAddRow(string tableName, IList<INamedList> newValues)
    {
    }

    /// <summary>
    /// Literal for a default clause; the comparison sign is discarded.
    /// </summary>
    private object PrepareDefaultColumnValue(object valueObj)
    {
      object      value;
      string      sign;

      PrepareBaseValue(valueObj, out value, out sign, false);

      return value;
    }

    /// <summary>
    /// Literal for insert values and update assignments; the sign is discarded, so null becomes
    /// plain NULL, the form both contexts use.
    /// </summary>
    private object PrepareWhatValue(object valueObj)
    {
      object      value;
      string      sign;

      PrepareBaseValue(valueObj, out value, out sign, false);

      return value;
    }

    /// <summary>
    /// Literal plus comparison sign for one where condition.
    /// </summary>
    private void PrepareWhereValue(object valueObj, out object value, out string sign)
    {
      PrepareBaseValue(valueObj, out value, out sign, true);
    }


    /// <summary>
    /// Turns a value into SQL text and an operator, and the order of checks matters: byte[] must
    /// come before Array, since a byte array is also an Array. Null and DBNull give NULL with is,
    /// bool gives 1 or 0, and int, byte and double use invariant culture. TableFieldName is
    /// inserted unquoted, DateTime is quoted, and other types such as long, decimal or Guid fall
    /// through to a quoted, escaped string.
    /// </summary>
    private void PrepareBaseValue(object valueObj, out object value, out string sign, bool isWhere)
    {
      // Default operator for every kind that does not set its own.
      sign = "=";
      var byteArray = valueObj as byte[];

      // Returned as the byte array itself; DBMSAddRow and DBMSChangeRecords replace it with an
      // @paramN placeholder and pass the bytes as a parameter.
      if (byteArray != null)
      {
        value = byteArray;
        return;
      }

      var array = valueObj as Array;

      // Any other array becomes an in-list of its formatted elements: {1, 2, 3} gives (1, 2, 3),
      // so BuildWhere writes Id in (1, 2, 3). {"a", "b"} gives ('a', 'b'), and an empty array
      // gives ().
      if (array != null)
      {
        sign = " in ";

        var sb = new StringBuilder();

        foreach(var obj in array)
        {
          string localSign;
          object localVal;

          // Elements follow the same rules, so a null element becomes NULL; their own signs are
          // ignored.
          PrepareBaseValue(obj, out localVal, out localSign, isWhere);

          sb.AppendFormat("{0}, ", localVal);
        }

        if (sb.Length > 0)
          sb.Remove(sb.Length - 2, 2);

        
        value = string.Format("({0})", sb);

        return;
      }

      var         walkRecordsInfo = valueObj as WalkRecordsInfo;
      if (walkRecordsInfo != null)
      {
        // With an aggregate, the first interesting field is aggregated, or * when the list is
        // null; otherwise a select of the listed fields is built. Both builders end the statement
        // with a semicolon, which is cut before the text is wrapped in parentheses.
        var val = walkRecordsInfo.AggregateFunction != AggregateFunction.None
                    ? BuildAggregateQuery(walkRecordsInfo.AggregateFunction, walkRecordsInfo.TableName, walkRecordsInfo.InterestingFields == null ? null : walkRecordsInfo.InterestingFields[0], walkRecordsInfo.KnownFields)
                    : BuildWalkQuery(walkRecordsInfo.TableName, walkRecordsInfo.KnownFields, walkRecordsInfo.InterestingFields);
        val = val.Substring(0, val.Length - 1);

        value = string.Format("({0})", val);

        // Maps the comparison to an operator; members without a case, None among them, keep the
        // default =.
        switch (walkRecordsInfo.CompareType)
        {
          case CompareType.Equals:
            sign = "=";
            break;
          case CompareType.NotEquals:
            sign = "<>";
            break;
          case CompareType.In:
            sign = " in ";
            break;
          case CompareType.More:
            sign = ">";
            break;
          case CompareType.Less:
            sign = "<";
            break;
          case CompareType.MoreOrEquals:
            sign = ">=";
            break;
          case CompareType.LessOrEquals:
            sign = "<=";
            break;
        }

        return;
      }

      // Null compares with is: a null filter value gives Field is NULL.
      if (valueObj is DBNull || valueObj == null)
      {
        value = "NULL";
        sign = " is ";
        return;
      }

      if (valueObj is bool)
      {
        value = (bool) valueObj ? "1" : "0";
        return;
      }

      if (valueObj is int)
      {
        var         intVal = (int)valueObj;
        value = intVal.ToString(CultureInfo.InvariantCulture);
        return;
      }

      if (valueObj is byte)
      {
        var         byteVal = (byte)valueObj;
        value = byteVal.ToString(CultureInfo.InvariantCulture);
        return;
      }

      if (valueObj is double)
      {
        var         doubleVal = (double)valueObj;
        value = doubleVal.ToString(CultureInfo.InvariantCulture);
        return;
      }

      if (valueObj is TableFieldName)
      {
        value = valueObj.ToString();
        return;
      }

      // Quoted in the fixed form yyyyMMdd HH:mm:ss with invariant culture, which SQL Server reads
      // the same under any language setting; milliseconds are dropped.
      if (valueObj is DateTime)
      {
        var         date = (DateTime)valueObj;
        value = string.Format("'{0}'", date.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture));
        return;
      }

      // Values of any type not handled above or here reach the final else: converted with
      // invariant culture, quoted, inner quotes doubled, so it's becomes 'it''s' and 2.5m becomes
      // '2.5'.
      var         crpv = valueObj as ConditionRightPartValue;

      // The inner value is formatted first, which also gives a sign (in for an array, is for
      // null). The switch then replaces that sign for each listed comparison, while None keeps the
      // inner one. ConditionRightPartValue(Like, "ab%") gives Name like 'ab%'.
      if (crpv != null)
      {
        PrepareBaseValue(crpv.Value, out value, out sign, true);

        switch (crpv.CompareType)
        {
          case CompareType.Equals:
            sign = "=";
            break;
          case CompareType.NotEquals:
            sign = "<>";
            break;
          case CompareType.In:
            sign = " in ";
            break;
          case CompareType.More:
            sign = ">";
            break;
          case CompareType.Less:
            sign = "<";
            break;
          case CompareType.MoreOrEquals:
            sign = ">=";
            break;
          case CompareType.LessOrEquals:
            sign = "<=";
            break;
          case CompareType.Like:
            sign = " like ";
            break;
        }

        // The N prefix makes the string literal nvarchar. It is applied only to a quoted string,
        // so NULL and numbers stay as they are.
        if (crpv.IsUnicode && value is string && ((string)value).StartsWith("'"))
          value = string.Format("N{0}", value);
      }
      else 
        value = string.Format("'{0}'", Convert.ToString(valueObj, CultureInfo.InvariantCulture).Replace("'", "''"));
    }

    /// <summary>
    /// Inserts one or more rows in a single statement with one values list per row. The column list
    /// and its order come from the first row. Later rows are read by those names: a missing name
    /// gives NULL, and names absent from the first row are ignored. Rows {A=1, B=x} and {A=2} give
    /// insert into T (A, B) values (1, 'x'), (2, NULL);
    /// </summary>
    protected void DBMSAddRow(string tableName, IList<INamedList> newValues)
    {
      if (!DBMSBeforeAddRow(tableName, newValues))
        return;

      var         comma               = string.Empty;
      var         subjectFields       = new List<string>();
      var         comSpaceSep         = new StringBuilder();
      var         first               = true;
      var         parameters          = new List<object>();

      foreach (var values in newValues)
      {
        var        subComSpaceSep     = string.Empty;

        if (first)
        {
          foreach (var kv in values)
          {
            subjectFields.Add(kv.Key);
            comma += string.Format("{0}, ", kv.Key);

            var         preparedObj = PrepareWhatValue(kv.Value);
            if (preparedObj is byte[])
            {
              // Byte arrays become numbered placeholders; the count keeps growing across rows, so
              // one blob in each of two rows gives @param0 and @param1.
              subComSpaceSep += string.Format("@param{0}, ", parameters.Count);
              parameters.Add(preparedObj);
            }
            else 
              subComSpaceSep += string.Format("{0}, ", preparedObj);
          }
        }
        else 
        {
          for (int i = 0; i < subjectFields.Count; i++)
          {
            // A column missing from this row is formatted from DBNull.Value and becomes NULL.
            var         finalVal = PrepareWhatValue(values.IsElementExists(subjectFields[i])? values.GetValue(subjectFields[i]): System.DBNull.Value);
            if (finalVal is byte[])
            {
              subComSpaceSep += string.Format("@param{0}, ", parameters.Count);
              parameters.Add(finalVal);
            }
            else
              subComSpaceSep += string.Format("{0}, ", finalVal);
          }
        }

        first = false;

        if (subComSpaceSep.Length > 0)
          subComSpaceSep = subComSpaceSep.Substring(0, subComSpaceSep.Length - 2);

        comSpaceSep.Append(string.Format("({0}), ", subComSpaceSep));
      }
      
      if (comma.Length > 0)
        comma = comma.Substring(0, comma.Length - 2);

      var         finalSpaceComSep = comSpaceSep.ToString();
      if (finalSpaceComSep.Length > 0) 
        finalSpaceComSep = finalSpaceComSep.Substring(0, finalSpaceComSep.Length - 2);

      QueryVoid(string.Format("insert into {0} ({1}) values {2};", tableName, comma, finalSpaceComSep), parameters.ToArray());

      DBMSAfterAddRow(tableName, newValues);
    }

    protected virtual bool DBMSBeforeChangeRecords(string tableName, NamedValuesArray findValues, INamedList newValues)
    {
      return true;
    }

    protected virtual void DBMSAfterChangeRecords(string tableName, NamedValuesArray findValues, INamedList newValues)
    {
    }

    protected int DBMSChangeRecords(string tableName, NamedValuesArray findValues, INamedList newValues)
    {
      var         result = -1;

      if (!DBMSBeforeChangeRecords(tableName, findValues, newValues))
        return result;

      var         comSpaceSep        = string.Empty;
      var         parameters         = new List<object>();

      foreach (var kv in newValues)
      {
        string fieldName = kv.Key,
           part = string.Empty;

        var         preparedObj = PrepareWhatValue(kv.Value);
        if (preparedObj is byte[])
        {
          part = string.Format("@param{0}", parameters.Count);
          parameters.Add(preparedObj);
        }
        else 
          part = string.Format("{0}", preparedObj);

        comSpaceSep += string.Format("{0}={1}, ", fieldName, part);
      }
      
      if (comSpaceSep.Length > 0)
        comSpaceSep = comSpaceSep.Substring(0, comSpaceSep.Length - 2);

      result = QueryVoid(string.Format("update {0} set {1}{2};", tableName, comSpaceSep, BuildWhere(findValues)), parameters.ToArray());

      DBMSAfterChangeRecords(tableName, findValues, newValues);

      return result;
    }

    /// <summary>
    /// Builds the where clause in two steps. First each item becomes name, sign and value, plus its
    /// FieldConnection tag. Then each condition goes into the slot given by the tag's Index, or by
    /// its own position when untagged, with and or or in front. The slots are joined and the first
    /// connector word dropped. A=1 tagged (And, 1) and B=2 tagged (Or, 0) give where B=2 and A=1. A
    /// null or empty array gives an empty string.
    /// </summary>
    private string BuildWhere(NamedValuesArray knownFields)
    {
      var         conditions = string.Empty;

      if (knownFields != null)
      {
        var         comSpaceSepWere = new List<string>();
        var         comSpaceSepWhere2 = new List<string>();
        var         comSpaceSepConns = new List<FieldConnection>();

        foreach (var item in knownFields.Walk())
        {
          var         fieldName = item.Name;
          object      value;
          string      sign;
          PrepareWhereValue(item.Value, out value, out sign);
          
          comSpaceSepWere.Add(fieldName);
          comSpaceSepWhere2.Add(string.Format("{0}{1}{2}", fieldName, sign, value));
          var         connTag = item.Tag as FieldConnection;

          if (connTag != null)
            comSpaceSepConns.Add(connTag);
          else
          {
            Assert.FailIf(false);
            comSpaceSepConns.Add(null);
          }
        }

        var        comSpaces = new string[comSpaceSepWere.Count];
        var        connections = new string[comSpaces.Length];
        var        intIndex = 0;

        for (var intN = 0; intN < comSpaceSepWere.Count; intN++)
        {
          var        connection = "and";
          var        index = intIndex;
          var        conn = comSpaceSepConns[intN];

          if (conn != null)
          {
            // No parentheses are written, so SQL precedence applies: and binds tighter than or,
            // and A or B and C means A or (B and C).
            connection = conn.Type == ConnectionType.Or ? "or" : "and";
            // An Index outside 0 to count-1 throws IndexOutOfRangeException on the slot arrays.
            index = conn.Index;
          }

          Assert.FailIfNot(string.IsNullOrEmpty(comSpaces[index]));

          comSpaces[index] = comSpaceSepWhere2[intN];
          connections[index] = connection;

          intIndex++;
        }

        for (var intN = 0; intN < comSpaces.Length; intN++)
          conditions += string.Format("{0} {1} ", connections[intN], comSpaces[intN]);

        if (conditions.Length > 0)
        {
          // Drops everything up to the first space, which is the first slot's connector word, so
          // that condition's connection Type has no effect.
          conditions = conditions.Substring(conditions.IndexOf(" ", StringComparison.InvariantCultureIgnoreCase) + 1);
          conditions = string.Format(" where {0}", conditions);
        }
      }

      return conditions;
    }

    /// <summary>
    /// Builds select func(field) from the table plus the where clause, with * when no field is
    /// given: Count on Orders with filter Paid=1 gives select count(*) from Orders where Paid=1 ;
    /// </summary>
    private string BuildAggregateQuery(AggregateFunction func, string tableName, string fieldName, NamedValuesArray knownFields)
    {
      if (string.IsNullOrEmpty(fieldName))
        fieldName = "*";

      return string.Format("select {0}({1}) from {2}{3};", 
                            GetAggregateFunctionNativeName(func), 
                            fieldName, 
                            tableName, 
                            BuildWhere(knownFields));
    }

    /// <summary>
    /// Builds the select for a walk: fields joined by commas without spaces, or * for a null or
    /// empty list, then the where clause and an order by from the sorted columns. ("T", null, [A,
    /// B], SortedColumn("A", false)) gives select A,B from T order by A desc;
    /// </summary>
    protected string BuildWalkQuery(string tableName, NamedValuesArray knownFields, List<string> interestingFields, params SortedColumn[] sortedColumns)
    {
      var         fieldsTxt = string.Empty;
      if (interestingFields != null)
      {
        fieldsTxt = interestingFields.Aggregate(fieldsTxt, (current, field) => current + string.Format("{0},", field));
        fieldsTxt = fieldsTxt.Length > 0 ? fieldsTxt.Substring(0, fieldsTxt.Length - 1) : "*";
      }
      else
        fieldsTxt = "*";

      // params gives an empty array when no columns are passed, so null arrives only when passed
      // explicitly.
      var         soSrtClmsTxt = sortedColumns != null
        ? sortedColumns.Aggregate(string.Empty, (current, sortColumn) => current + string.Format("{0},", sortColumn))
        : string.Empty;
      if (soSrtClmsTxt.Length > 0)
          soSrtClmsTxt = string.Format(" order by {0}", soSrtClmsTxt.Substring(0, soSrtClmsTxt.Length - 1));

      var         sql = string.Format("select {0} from {1}{2}{3};", fieldsTxt, tableName, BuildWhere(knownFields), soSrtClmsTxt);

      return sql;
    }

    /// <summary>
    /// Streams the rows of a walk query as NamedList records keyed by column name. As an iterator
    /// it runs nothing until enumeration starts. From the first MoveNext it holds the statement
    /// lock until the rows end or the enumerator is disposed, so enumeration and disposal must stay
    /// on one thread, since a Monitor lock is released by its owner. When the connection is marked
    /// closed, it aborts and at once resets the thread and yields nothing.
    /// </summary>
    protected IEnumerable<INamedList> DBMSWalkRecordsByKnownFields(string tableName, NamedValuesArray knownFields = null, List<string> interestingFields = null, params SortedColumn[] sortedAscColumns)
    {
      if (_connectionClosed)
      {
        try
        {
          if (Thread.CurrentThread.ThreadState != ThreadState.AbortRequested && 
              Thread.CurrentThread.ThreadState != ThreadState.Aborted)
            Thread.CurrentThread.Abort();
        }
        catch (ThreadAbortException)
        {
          Thread.ResetAbort();
        }

        yield break;
      }

      lock (_DBAccess)
      {
        IDbCommand  command;
        var         reader = Query(BuildWalkQuery(tableName, knownFields, interestingFields, sortedAscColumns), out command);

        try
        {
          string[]    fieldsNames = null;

          while (reader.Read())
          {
            // Column names are read once, on the first row, and reused for every row.
            if (fieldsNames == null)
            {
              fieldsNames = new string[reader.FieldCount];
              for (var i = 0; i < fieldsNames.Length; i++)
                fieldsNames[i] = reader.GetName(i);
            }

            var         fieldsCount = fieldsNames.Length;
            var         values = new object[fieldsCount];

            try
            {
              reader.GetValues(values);
            }
            catch (Exception)
            {
              // A read failure after the connection was marked closed ends the sequence quietly;
              // otherwise the error is rethrown.
              if (!_connectionClosed)
                throw;
              break;
            }

            INamedList  record = new NamedList();
            for (var j = 0; j < fieldsCount; j++)
              record.AddValue(fieldsNames[j], values[j]);

            yield return record;
          }
        }
        finally
        {
          // Runs when the rows run out, on an exception, or when a consumer disposes the
          // enumerator early, as foreach does after a break.
          reader.Close();
          reader.Dispose();
          command.Dispose();
        }
      }
    }

    protected virtual bool DBMSBeforeAggregateFunction(AggregateFunction func, string tableName, string fieldName, NamedValuesArray knownFields)
    {
      return true;
    }

    protected virtual object DBMSAfterAggregateFunction(AggregateFunction func, string tableName, string fieldName, NamedValuesArray knownFields, object result)
    {
      return result;
    }

    /// <summary>
    /// Runs one aggregate query and lets the After hook adjust the result. A veto returns
    /// int.MaxValue, and a closed connection gives null. An aggregate over no rows gives DBNull,
    /// except count and count_big, which give 0.
    /// </summary>
    protected object DBMSAggregateFunction(AggregateFunction func, string tableName, string fieldName, NamedValuesArray knownFields)
    {
      if (!DBMSBeforeAggregateFunction(func, tableName, fieldName, knownFields))
        return int.MaxValue;

      var         result = QueryScalar(BuildAggregateQuery(func, tableName, fieldName, knownFields));

      return DBMSAfterAggregateFunction(func, tableName, fieldName, knownFields, result);
    }
    #endregion Конструирование интерфейса
  }
}
