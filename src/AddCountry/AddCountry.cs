/*
 * Reads country and city pairs from the console and stores them as fixed-size records in a typed
 * file. Main initializes the runtime with a Russian locale, then sets up the file, then fills it.
 * InitializeFile must run before WriteCountries, because it binds countryFile to the record type
 * and its field sizes.
 */
using PABCSystem;
using static PABCSystem.PABCSystem;

namespace AddCountry
{
[Record]
public class AddCountry
{

//Константы
public const int NAMES_EURO = 45; //Количество европейских государств
public const int NAMES_ASIA = 45; //Количество азиатских государств
public const int NAMES_AFRICA = 55; //Количество африканских государств
public const int NAMES_AMERICA = 53; //Количество американских государств
public const int NAMES_OCEANIA = 22; //Количество океанийских государств

//Типы
public static tDataInput dataInput;
public static TypedFile countryFile;

//Переменные
public static int[] fieldSizes;
public static int rowIndex;
public static bool isInitialized;

//Процедуры и функции
public static void WriteCountries()
{

Assign(countryFile, "Test countries ENG.txt");
Rewrite(countryFile);

// The bound is inclusive, so with NAMES_OCEANIA = 22 the loop reads 23 records.
for (rowIndex = 0; rowIndex <= NAMES_OCEANIA; rowIndex++)
{
  Write("Country: ");
  // The limit of 35 characters matches the size given to each field in InitializeFile.
  ReadShortString(ref dataInput.country, 35);
  // Drops the rest of the input line so the next prompt starts on fresh input.
  Readln();
  Write("City: ");
  ReadShortString(ref dataInput.city, 35);
  Readln();
  Write(countryFile, dataInput);
}
Close(countryFile);
}

public static void Main()
{
  InitializeRuntime();
  InitializeFile();
  WriteCountries();
}

public static void InitializeRuntime()
{
  // Инициализация
  if (!isInitialized)
  {
    // The flag is set first, so any later call skips the whole setup.
    isInitialized = true;
    IsConsoleApplication = true;
    __CONFIG__.Add("locale", "ru");
    __CONFIG__.Add("full_locale", "ru-RU");
    PABCSystem_implementation______.PABCSystem_implementation______.init();
    PABCExtensions_implementation______.PABCExtensions_implementation______.init();
  }
}

public static void InitializeFile()
{
  dataInput.init();
  // There is one size entry for each string field of tDataInput.
  System.Array.Resize(ref fieldSizes, 2);
  fieldSizes[0] = 35;
  fieldSizes[1] = 35;
  TypedFileInit(ref countryFile, typeof(tDataInput), 72, fieldSizes);
}
}

public class RecordAttribute : System.Attribute
{
}

public struct tDataInput
{
public string country;
public string city;

public void init()
{
  country = "";
  city = "";
}
}

}
