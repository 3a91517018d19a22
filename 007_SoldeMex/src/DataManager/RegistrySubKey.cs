/*
 * Reads and writes application settings and licence flags in the Windows registry through the
 * static Registry.GetValue and Registry.SetValue, which take full key paths. Per-user settings
 * live under Application.UserAppDataRegistry: the recent-file list, culture, the BiginnerMode
 * location and the plus-option flag. Trial, international and version flags are read from one
 * fixed machine-wide key. GetRegistryValue and SetRegistryValue swallow every exception and return
 * null or false instead, so most getters treat a missing or unreadable value as a default.
 * RecentFileCount and RemainingTrialPeriod also write a default back the first time they find
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security;
using Microsoft.Win32;
using System.Drawing;

namespace DataManager{
 public static class RegistrySubKey{
  /// <summary>
  /// Default length of the recent-file list, stored the first time RecentFileCount finds no value.
  /// </summary>
  private const int RECENT_FILE_COUNT=10;
  public static readonly string BIGINNER_MODE_X="BiginnerModeX";
  public static readonly string BIGINNER_MODE_Y="BiginnerModeY";
  public static readonly string HomeDirectory="HomeDirectory";
  public static readonly string ExplorerViewType="ExplorerViewType";
    
  //レジストリキーを探す場所
  private static readonly string LOCAL_MACHINE_KEY=@"HKEY_LOCAL_MACHINE\SOFTWARE\KEYENCE\VK-9700\Analyzer";
    
  //最近開いたファイルの数を管理するサブキー
  private static readonly string RECENT_FILE_COUNT_SUBKEY="RecentFileCount";
    
  //最近開いたファイルサブキーの名称
  //文字列内容は"サブキア名<数字>"
  private static readonly string RECENT_FILE_SUBKEY_FORMAT="RecentFile{0}";
    
  //カルチャー情報のサブキー名
  private static readonly string CULTURE_SUBKEY="Culture";
    
  //トライアル版の登録・判断用サブキー
  private static readonly string TRIAL_VERSION_SUBKEY="TrialVersion";
    
  //トライアル版に設定する期間のし宇べキー
  private static readonly string TRIAL_PERIOD_SUBKEY="TrialPeriod";
    
  //ソフトウェアをトライアルで初めてんボールに使用する事を設定するキー、クリアしたら期間はリセット
  private static readonly string INSTALL_DATE_SUBKEY="InstDate";
    
  private static readonly string PVERSION_SUBKEY="PVersion";
    
  //プラスオプションがインストールされているかどうかのキー
  private static readonly string IS_PLUS_OPTION_INSTALLED="IsPlusOptionInstalled";
    
  //トライアルバージョン識別用
    private static readonly int TRIAL_VERSION=1;
  private static readonly int INTERNATIONAL_VERSION=1;
  /// <summary>
  /// Returned by RemainingTrialPeriod when the stored date is invalid or no period value exists.
  /// </summary>
  private static readonly int TIME_OVER=-1;
  private static readonly string INTERNATIONAL_VERSION_SUBKEY="InternationalVersion";
   public static string RegistryName{
    // RegistryKey.Name includes the HKEY_CURRENT_USER root, which is the full-path form that
    // Registry.GetValue and SetValue expect.
    get{return Application.UserAppDataRegistry.Name;}
   }
   public static int RecentFileCount{
    get{
     // A stored value is unboxed as int, so it must be a DWORD; on the first read, the default of
     // 10 is written through the setter and returned.
     object result=GetRegistryValue(RegistryName,RECENT_FILE_COUNT_SUBKEY);
     if(result==null){
      RecentFileCount=RECENT_FILE_COUNT;
      return RECENT_FILE_COUNT;
     }else{
      return (int)result;
     }
    }
    set{SetRegistryValue(RegistryName,RECENT_FILE_COUNT_SUBKEY,value);}
   }
   public static string[] RecentFiles{
    get{
     List<string> list=new List<string>();
     // RecentFileCount is re-read from the registry at each loop test. The result has exactly that
     // many entries, "RecentFile0" upward, with string.Empty for each slot that has no value.
     for(int i=0;i<RecentFileCount;i++){
      object result=GetRegistryValue(RegistryName,string.Format(RECENT_FILE_SUBKEY_FORMAT,i));
      if(result==null){
       list.Add(string.Empty);
      }else{
       list.Add((string)result);
      }
     }
     return list.ToArray();
    }
    set{
     // Null is ignored; otherwise slot i gets value[i], and slots beyond value.Length are left as
     // they were rather than cleared.
     if(value==null)return;
     for(int i=0;i<value.Length;i++){
SetRegistryValue(RegistryName,string.Format(RECENT_FILE_SUBKEY_FORMAT,i),value[i]);
}
    }
   }
   public static string Culture{
    get{
     object result=GetRegistryValue(RegistryName,CULTURE_SUBKEY);
     if(result==null){
      return string.Empty;
     }else{
      return (string)result;
     }
    }
    set{
     SetRegistryValue(RegistryName,CULTURE_SUBKEY,value);
    }
   }
   public static void AddRecentFile(string recentFileName){
    List<string> list=new List<string>();
    list.AddRange(RecentFiles);
    int count=list.Count;
    // Remove drops only the first match, so the file moves to the front instead of appearing
    // twice.
    list.Remove(recentFileName);
    list.Insert(0,recentFileName);
    // Example with 10 slots: a file already at index 4 leaves the list at 10 entries, so nothing
    // is trimmed. A new file grows the list to 11, and the last entry is dropped. With a count of
    // 0, the new entry itself is trimmed, so nothing is stored.
    while(list.Count>count){
     list.RemoveAt(list.Count-1);
    }
    RecentFiles=list.ToArray();
   }
   public static void DeleteBiginnerModeLocation(){
    try{
     // Each value is deleted in its own try, so a failure on X still lets Y be deleted; every
     // exception is discarded, including the ArgumentException for a value that does not exist.
     Application.UserAppDataRegistry.DeleteValue(BIGINNER_MODE_X);
    }catch(ArgumentException){}
    catch(System.UnauthorizedAccessException){}
    catch(System.Security.SecurityException){}
    catch(ObjectDisposedException){}
    catch{}
    try{
     Application.UserAppDataRegistry.DeleteValue(BIGINNER_MODE_Y);
    }catch(ArgumentException){}
    catch(System.UnauthorizedAccessException){}
    catch(System.Security.SecurityException){}
    catch(ObjectDisposedException){}
    catch{}
   }
   public static Point BiginnerModeLocation{
    get{
     // GetInt unboxes with no fallback, so reading the location before both values were saved
     // throws.
     return new Point(GetInt(BIGINNER_MODE_X),GetInt(BIGINNER_MODE_Y));
    }
    set{
     SetInt(BIGINNER_MODE_X,value.X);
     SetInt(BIGINNER_MODE_Y,value.Y);
    }
   }
   public static bool IsTrialVersion{
    get{
     object dateReg=GetRegistryValue(LOCAL_MACHINE_KEY,TRIAL_VERSION_SUBKEY);
     if(dateReg==null)return false;
     // A missing value means not a trial; only an int equal to TRIAL_VERSION means a trial.
     return(int)dateReg==TRIAL_VERSION;
    }
   }

   private static int DateToInt32(int year,int mounth,int day){
    // Packs a date into one int, with the year above bit 16, the month in bits 8–15 and the day in
    // bits 0–7; for example, month 12 and day 31 give 12*256+31 = 3103 in the low 16 bits.
    return(year<<16)+(mounth<<8)+day;
   }
   private static void Int32ToDate(int reg,out int year,out int mounth,out int day){
    // The inverse of DateToInt32: the shift and the 0xff00 and 0xff masks take the year, month and
    // day back out.
    year=reg>>16;
    mounth=(reg & 0xff00)>>8;
    day=reg & 0xff;
   }

   public static int RemainingTrialPeriod{
    get{
     DateTime endDay;
     DateTime now=System.DateTime.Now;
     // The time of day is dropped so that the subtraction below counts whole calendar days.
     DateTime toDay=new DateTime(now.Year,now.Month,now.Day);
     int year=0;
     int month=0;
     int day=0;
     object dateReg=GetRegistryValue(LOCAL_MACHINE_KEY,INSTALL_DATE_SUBKEY);
     if(dateReg!=null)Int32ToDate((int)dateReg,out year,out month,out day);
     // A missing or all-zero stored date counts as first use: today is packed and written, and the
     // trial is measured from today; if the write fails, today is still used for this call.
     if(year==0 && month==0 && day==0){
      year=toDay.Year;
      month=toDay.Month;
      day=toDay.Day;
      int d=DateToInt32(year,month,day);
      SetRegistryValue(LOCAL_MACHINE_KEY,INSTALL_DATE_SUBKEY,d);
     }
     try{
      // A packed value that does not form a valid date, such as month 13 or day 0, ends as
      // TIME_OVER.
      endDay=new DateTime(year,month,day);
     }catch(ArgumentOutOfRangeException){
      return TIME_OVER;
     }
     object periodReg=GetRegistryValue(LOCAL_MACHINE_KEY,TRIAL_PERIOD_SUBKEY);
     // Without a stored period, the trial counts as over.
     if(periodReg==null)return TIME_OVER;
     int result=(int)periodReg;
     TimeSpan period=new TimeSpan(result,0,0,0);
     TimeSpan use=toDay-endDay;
     TimeSpan reamin=period-use;
     // Example: a period of 30 days and a stored date 10 days before today give 30-10 = 20. After
     // the period ends, the result goes negative.
     return reamin.Days;
    }
   }

   public static bool IsInternationalVersion{
    get{
     object reg=GetRegistryValue(LOCAL_MACHINE_KEY,INTERNATIONAL_VERSION_SUBKEY);
     if (reg==null) return false;
     // A missing value means false; only an int equal to INTERNATIONAL_VERSION means true.
     return (int)reg==INTERNATIONAL_VERSION;
    }
   }

   public static int GetPlusOptionVersion{
    get{
     // There is no fallback: a missing value unboxes null and throws.
     return (int)GetRegistryValue(LOCAL_MACHINE_KEY,PVERSION_SUBKEY);
    }
   }
   public static bool IsPlusOptionInstalled{
    get{
     // SetBool hands a bool to Registry.SetValue, which stores it as its string form, so GetBool
     // compares against bool.TrueString; a missing value reads as false.
     return GetBool(IS_PLUS_OPTION_INSTALLED);
    }
    set{
     SetBool(IS_PLUS_OPTION_INSTALLED,value);
    }
   }
   public static object GetRegistryValue(string keyName,string valueName){
    object value=null;
    try{
     // Null comes back when the key is missing, when the value is missing (the default passed
     // here), or when any exception occurs, so callers see one "absent" case.
     value=Registry.GetValue(keyName,valueName,null);
    }catch(Exception){
     value=null;
    }
    return value;
   }
   public static bool SetRegistryValue(string keyName,string valueName,object value){
    try{
     // SetValue creates the key if needed and picks the value kind from the type: an int becomes a
     // DWORD, a string stays a string, and other types are stored through ToString.
     Registry.SetValue(keyName,valueName,value);
    }catch(Exception){
     return false;
    }
    return true;
   }
   public static int GetInt(string subKeyName){
    // The value must exist as a DWORD, otherwise the unboxing cast throws.
    return(int)GetRegistryValue(Application.UserAppDataRegistry.Name,subKeyName);
   }
   public static void SetInt(string subKeyName,int value){
    SetRegistryValue(Application.UserAppDataRegistry.Name,subKeyName,value);
   }
   public static bool GetBool(string subKeyName){
    return object.Equals(GetRegistryValue(Application.UserAppDataRegistry.Name,subKeyName),bool.TrueString);
   }
   public static void SetBool(string subKeyName,bool value){
    SetRegistryValue(Application.UserAppDataRegistry.Name,subKeyName,value);
   }
  }
 }
