/*
 * Keeps named DataBase instances in one dictionary and sends every store, fetch, delete and update
 * call to the instance registered under the given name. The file overloads turn a file name and a
 * DataStyle into a database name and create that database on first write. They then reuse the
 * name-based methods. Nearly every public method catches any exception and rethrows it inside an
 * ApplicationException that carries the method's name. Callers therefore see nested wrappers when
 * one overload calls another. The array overload of GetData instead returns an empty array on any
 * failure.
 */
using System;
using System.Collections.Generic;
namespace DataManager {
  public sealed class Manager{
   public delegate void ConsecutiveUpdateChangedHandler(Manager manager,bool consecutiveUpdate);
   public event ConsecutiveUpdateChangedHandler ConsecutiveUpdateChanged;
   public delegate void NoReMeasurementChangedHandler(Manager manager, bool noReMeasurement);
   public event NoReMeasurementChangedHandler NoReMeasurementChanged;
   /// <summary>
   /// Keyed by database name with the default case-sensitive string comparison, so each name maps
   /// to at most one DataBase.
   /// </summary>
   private Dictionary<string, DataBase> _DataBases;
   private bool _ConsecutiveUpdate;
   private bool _NoReMeasurement;
   public Manager(){
    _DataBases=new Dictionary<string, DataBase>();
   }
   public string[] GetDataBaseNames(){
    try{
     // The keys are copied into a new array, so callers cannot change the dictionary through it;
     // the order follows dictionary enumeration and is not guaranteed.
     string[] names=new string[_DataBases.Count];
     if(_DataBases.Count>0)_DataBases.Keys.CopyTo(names,0);
     return names;
    }catch(Exception e){
     throw new ApplicationException("GetDataBaseNames",e);
    }
   }
   public string[] GetDataIDs(string dataBaseName){
    try{
     // An unknown name gives an empty array instead of an exception, but a null name still throws
     // inside Contains.
     if(!Contains(dataBaseName))return new string[0];
     return _DataBases[dataBaseName].GetDataIDs();
    }catch(Exception e){
     throw new ApplicationException("GetDataBaseNames",e);
    }
   }
   public void CreateDataBase(string dataBaseName){
    try{
     // Dictionary.Add throws when the name already exists, so creating the same database twice
     // fails; CheckDataBase avoids this for file databases.
     _DataBases.Add(dataBaseName,new DataBase(dataBaseName));
    }catch(Exception e){
     throw new ApplicationException("CreateDataBase",e);
    }
   }
   public bool Contains(string dataBaseName){
    try{
     return _DataBases.ContainsKey(dataBaseName);
    }catch(Exception e){
     throw new ApplicationException("Contains",e);
    }
   }
   public bool DeleteDataBase(string dataBaseName){
    try{
     if(_DataBases.ContainsKey(dataBaseName)){
      // Dispose runs before the entry is removed; if Dispose throws, the entry stays registered
      // and the error is wrapped.
      _DataBases[dataBaseName].Dispose();
      return _DataBases.Remove(dataBaseName);
     }else{
      // A missing database counts as already deleted, so repeated deletes return true.
      return true;
     }
    }catch(Exception e){
     throw new ApplicationException("DeleteDataBase",e);
    }
   }
   /// <summary>
   /// Same as the four-argument overload called with overWriteable false.
   /// </summary>
   public void AddData<GenericType>(string dataBaseName,string dataID,GenericType data){
    try{
     // An unknown database name makes the indexer throw KeyNotFoundException, which is wrapped
     // here; nothing is created on the fly.
     _DataBases[dataBaseName].AddData(dataID,data,false);
    }catch(Exception e){
     throw new ApplicationException("AddData",e);
    }
   }
   public void AddData<GenericType>(string dataBaseName,string dataID,GenericType data,bool overWriteable){
    try{
     _DataBases[dataBaseName].AddData(dataID,data,overWriteable);
    }catch(Exception e){
     throw new ApplicationException("AddData",e);
    }
   }
   public GenericType GetData<GenericType>(string dataBaseName,string dataID){
    try{
     return _DataBases[dataBaseName].GetData<GenericType>(dataID);
    }catch(Exception e){
     throw new ApplicationException("GetData",e);
    }
   }
   /// <summary>
   /// Unlike the single-item overload, a missing database and any failure during the lookup both
   /// produce an empty array, so "no data" and an error look the same.
   /// </summary>
   public GenericType[] GetData<GenericType>(string dataBaseName){
    try{
     if(Contains(dataBaseName))
      return _DataBases[dataBaseName].GetData<GenericType>();
     else
      return new GenericType[0];
    }catch(Exception){
     return new GenericType[0];
    }
   }
   public bool DeleteData<GenericType>(string dataBaseName,string dataID){
    try{
     if(_DataBases.ContainsKey(dataBaseName)){
      // The result comes from the database; a missing database is reported as true, like
      // DeleteDataBase.
      return _DataBases[dataBaseName].DeleteData<GenericType>(dataID);
     }else{
      return true;
     }
    }catch(Exception e){
     throw new ApplicationException("DeleteData",e);
    }
   }
   public void AddDataFromObject<GenericType>(string dataBaseName,GenericType data) where GenericType:new (){
    try{
     _DataBases[dataBaseName].AddDataFromObject(data);
    }catch(Exception e){
     throw new ApplicationException("AddDataFromObject",e);
    }
   }
   public GenericType GetDataInObject<GenericType>(string dataBaseName) where GenericType:new (){
    try{
     return _DataBases[dataBaseName].GetDataInObject<GenericType>();
    }catch(Exception e){
     throw new ApplicationException("GetDataInObject",e);
    }
   }
   /// <summary>
   /// Creates the database only when it is absent, so the file add methods can be called repeatedly
   /// without the duplicate-key failure of CreateDataBase.
   /// </summary>
   internal void CheckDataBase(string dataBaseName){
    if(!Contains(dataBaseName))CreateDataBase(dataBaseName);
   }
   internal static string GetDataBaseName(string fileName,DataStyle dataStyle){
    return string.Format("{0}@{1}",dataStyle.ToString(),fileName);
   }
   public void AddFileData<GenericType>(string fileName,DataStyle dataStyle,string dataID,GenericType data){
    try{
     string dataBaseName=GetDataBaseName(fileName,dataStyle);
     CheckDataBase(dataBaseName);
     // File data is always passed on with overWriteable true, unlike the three-argument AddData.
     AddData(dataBaseName,dataID,data,true);
    }catch(Exception e){
     throw new ApplicationException("AddFileData",e);
    }
   }
   /// <summary>
   /// The struct constraint satisfies the new() constraint that AddDataFromObject requires, because
   /// every struct has a parameterless constructor.
   /// </summary>
   public void AddFileDataFromObject<GenericType>(string fileName,DataStyle dataStyle,GenericType data) where GenericType:struct{
    try{
     string dataBaseName=GetDataBaseName(fileName,dataStyle);
     CheckDataBase(dataBaseName);
     AddDataFromObject(dataBaseName,data);
    }catch(Exception e){
      throw new ApplicationException("AddFileDataFromObject",e);
     }
    }
    public GenericType GetFileData<GenericType>(string fileName,DataStyle dataStyle,string dataID){
     try{
      string dataBaseName=GetDataBaseName(fileName,dataStyle);
      // Reads do not call CheckDataBase. Reading a file and style pair that was never written
      // throws, and the error is wrapped twice: once by GetData and once here.
      return GetData<GenericType>(dataBaseName,dataID);
     }catch(Exception e){
      throw new ApplicationException("GetFileData",e);
     }
    }
    public GenericType GetFileDataInObject<GenericType>(string fileName,DataStyle dataStyle) where GenericType:new(){
     try{
      string dataBaseName=GetDataBaseName(fileName,dataStyle);
      return GetDataInObject<GenericType>(dataBaseName);
     }catch(Exception e){
      throw new ApplicationException("GetFileDataInObject",e);
     }
    }
    public void DeleteFileData(string fileName){
     try{
 string dataBaseName;
// Walks every DataStyle value so that each database built for this file is disposed and removed;
// Contains skips styles that were never written.
foreach(DataStyle dataStyle in Enum.GetValues(typeof(DataStyle))){
  dataBaseName=GetDataBaseName(fileName,dataStyle);
  if(Contains(dataBaseName))DeleteDataBase(dataBaseName);
 }
  }  catch(Exception e){
      throw new ApplicationException("DeleteFileData",e);
     }
    }
    public void SetUpdate(string dataBaseName,EventHandler update){
     try{
      // A name with no database throws here instead of creating one, so handlers can only be
      // attached after the database exists.
      _DataBases[dataBaseName].SetUpdate(update);
     }catch(Exception e){
      throw new ApplicationException("SetUpdate",e);
     }
    }
    public void SetUpdate(string fileName,DataStyle dataStyle,EventHandler update){
     try{
      string dataBaseName=GetDataBaseName(fileName,dataStyle);
      SetUpdate(dataBaseName,update);
     }catch(Exception e){
      throw new ApplicationException("SetUpdate",e);
     }
    }
    public void RemoveUpdate(string dataBaseName,EventHandler update){
     try{
      _DataBases[dataBaseName].RemoveUpdate(update);
     }catch(Exception e){
      throw new ApplicationException("RemoveUpdate",e);
     }
    }
    public void RemoveUpdate(string fileName,DataStyle dataStyle,EventHandler update){
     try{
      string dataBaseName=GetDataBaseName(fileName,dataStyle);
      RemoveUpdate(dataBaseName,update);
     }catch(Exception e){
      throw new ApplicationException("RemoveUpdate",e);
     }
    }
    public void Update(string dataBaseName){
     try{
      // Calls the database's OnUpdate directly; an unknown name throws KeyNotFoundException, which
      // is wrapped here.
      _DataBases[dataBaseName].OnUpdate();
     }catch(Exception e){
      throw new ApplicationException("Update",e);
     }
    }
    public void Update(string fileName,DataStyle dataStyle){
     try{
      string dataBaseName=GetDataBaseName(fileName,dataStyle);
      Update(dataBaseName);
     }catch(Exception e){
      throw new ApplicationException("Update",e);
     }
    }
   }
  }
