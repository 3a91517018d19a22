using System;
using System.Collections.Generic;
using System.Reflection;
namespace DataManager {
  /// <summary>
  /// One named data store of the Manager: typed values kept under a data ID, an object's fields
  /// kept under their field names, and an update event raised on request.
  /// </summary>
  internal sealed class DataBase:IDisposable{
   private const BindingFlags FieldFlags=BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic;
   private readonly string _Name;
   private Dictionary<string,object> _Data;
   private event EventHandler _Update;
   public DataBase(string name){
    _Name=name;
    _Data=new Dictionary<string,object>();
   }
   public string Name{
    get{return _Name;}
   }
   public string[] GetDataIDs(){
    string[] ids=new string[_Data.Count];
    _Data.Keys.CopyTo(ids,0);
    return ids;
   }
   /// <summary>
   /// A data ID already held is an error unless overWriteable is set.
   /// </summary>
   public void AddData<GenericType>(string dataID,GenericType data,bool overWriteable){
    if(!overWriteable&&_Data.ContainsKey(dataID))
     throw new ArgumentException(string.Format("{0} is already in {1}",dataID,_Name),"dataID");
    _Data[dataID]=data;
   }
   /// <summary>
   /// An unknown data ID throws KeyNotFoundException, and a value of another type InvalidCastException.
   /// </summary>
   public GenericType GetData<GenericType>(string dataID){
    return (GenericType)_Data[dataID];
   }
   public GenericType[] GetData<GenericType>(){
    List<GenericType> values=new List<GenericType>();
    foreach(object value in _Data.Values)
     if(value is GenericType)values.Add((GenericType)value);
    return values.ToArray();
   }
   /// <summary>
   /// Only a value of the given type is removed; false when there is none.
   /// </summary>
   public bool DeleteData<GenericType>(string dataID){
    object value;
    if(!_Data.TryGetValue(dataID,out value)||!(value is GenericType))return false;
    return _Data.Remove(dataID);
   }
   public void AddDataFromObject<GenericType>(GenericType data){
    foreach(FieldInfo field in typeof(GenericType).GetFields(FieldFlags))
     _Data[field.Name]=field.GetValue(data);
   }
   /// <summary>
   /// Fields without an entry keep the value the default constructor gives them.
   /// </summary>
   public GenericType GetDataInObject<GenericType>() where GenericType:new (){
    object data=new GenericType();
    foreach(FieldInfo field in typeof(GenericType).GetFields(FieldFlags))
     if(_Data.ContainsKey(field.Name))field.SetValue(data,_Data[field.Name]);
    return (GenericType)data;
   }
   public void SetUpdate(EventHandler update){
    _Update+=update;
   }
   public void RemoveUpdate(EventHandler update){
    _Update-=update;
   }
   public void OnUpdate(){
    EventHandler update=_Update;
    if(update!=null)update(this,EventArgs.Empty);
   }
   /// <summary>
   /// Disposes the values the store holds and forgets them and the update handlers.
   /// </summary>
   public void Dispose(){
    foreach(object value in _Data.Values){
     IDisposable disposable=value as IDisposable;
     if(disposable!=null)disposable.Dispose();
    }
    _Data.Clear();
    _Update=null;
   }
  }
}
