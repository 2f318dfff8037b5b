/*
 * Keeps user-registered string lists and persists them with BinaryFormatter. REGIST_LIST wraps a
 * single ArrayList; REGIST_LIST_2 keeps two ArrayLists where index i in list 0 pairs with index i
 * in list 1, so its adds and removes touch both. Init must run before the other members, since it
 * creates the lists. Each list is read from and written to a path set by SetFilePath, and loading
 * goes through RegistListBinder, which resolves only ArrayList, string and object[] and throws for
 * any other type name.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
namespace SolviDex
{
    public struct REGIST_LIST
    {
        // データパスリストの番号 (0:検査パターンフォルダ 1:ログフォルダ)
        public enum PATH { PATTERN = 0, LOG = 1 }

        //登録リスト
        public ArrayList m_RegistArray;
        //ファイルパス
        public string m_strFilePath;

        public void Init()
        {
            // Replaces any existing list with an empty one; m_strFilePath is left untouched.
            m_RegistArray = new ArrayList();
        }

        public void SetFilePath(string strPath)
        {
            this.m_strFilePath = strPath;
        }

        public int GetRegistNum()
        {
            return m_RegistArray.Count;
        }

        //データ登録
        public bool AddRegist(string strData)
        {
            // Only non-empty strings are checked for duplicates; null or empty input is appended
            // each time it is passed.
            if ((strData != null) && (false == string.IsNullOrEmpty(strData)))
            {
                //存在したら終了
                if (true == m_RegistArray.Contains(strData))
                {
                    return false;
                }
            }

            //登録
            m_RegistArray.Add(strData);

            return true;

        }

        //データ登録
        public bool AddRegist2(string strData)
        {
            //登録
            m_RegistArray.Add(strData);

            // Unlike AddRegist, no duplicate check is made, so the result is true for every input.
            return true;

        }

        /// <summary>
        /// An index at or past the count returns false and leaves the list unchanged.
        /// </summary>
        public bool RemoveAt(int nIndex)
        {
            //登録数オーバー
            if (m_RegistArray.Count > nIndex)
            {
                //削除
                m_RegistArray.RemoveAt(nIndex);
            }
            else
            {
                return false;
            }

            return true;
        }
        
        public void Remove(string strData)
        {
            // ArrayList.Remove drops only the first equal entry and does nothing when none
            // matches.
            m_RegistArray.Remove(strData);
        }

        public string GetData(int nIndex)
        {
            // Stays "" when the index is at or past the count, so an out-of-range read returns an
            // empty string instead of throwing.
            string strData = "";

            //リストの範囲内だったら登録
            if (m_RegistArray.Count > nIndex)
            {
                strData = (string)m_RegistArray[nIndex];
            }

            return strData;

        }

        /// <summary>
        /// An index at or past the count is ignored; SetData never grows the list.
        /// </summary>
        public void SetData(string strData, int nIndex)
        {
            //リストの範囲内だったら登録
            if (m_RegistArray.Count > nIndex)
            {
                m_RegistArray[nIndex] = strData;
            }

        }

        //ファイル取得
        public bool LoadData()
        {
            // A missing file returns false and keeps the current list; otherwise the file's
            // contents replace it entirely, and a read or deserialization exception reaches the
            // caller.
            if (true == File.Exists(m_strFilePath))
            {
                m_RegistArray = LoadFile(m_strFilePath);
            }
            else
            {
                return false;
            }

            return true;
        }

        //ファイル書き込み
        public bool SaveData()
        {
            //ファイル書き込み
            SaveFile(m_RegistArray, m_strFilePath);

            // The result is true whenever SaveFile returns; a write failure arrives as an
            // exception instead.
            return true;
        }

        //ファイルセーブ
        private void SaveFile(ArrayList ar, string filename)
        {
            BinaryFormatter bf = new BinaryFormatter();
            // FileMode.Create truncates an existing file, so each save replaces its previous
            // contents.
            using (FileStream fs = new FileStream(filename, System.IO.FileMode.Create))
            {
                bf.Serialize(fs, ar);
                fs.Close();
            }
        }

        //ファイルロード
        private ArrayList LoadFile(string filename)
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new RegistListBinder();
            using (FileStream fs = new FileStream(filename, System.IO.FileMode.Open))
            {
                // The cast throws InvalidCastException if the file's root object is a string or
                // object[] rather than an ArrayList.
                ArrayList ar = (ArrayList)bf.Deserialize(fs);
                fs.Close();

                return ar;
            }
        }

    }

    /////////////////////////////////////////////////////////////
    //
    //	構造体：	REGIST_LIST_2
    //
    //	内容：	ユーザー登録を２つ連携して保存するリストを作成。
    //
    /////////////////////////////////////////////////////////////
    public struct REGIST_LIST_2
    {
        //登録リスト
        public ArrayList[] m_RegistArray;
        //ファイルパス
        public string[] m_strFilePath;

        /// <summary>
        /// Both arrays are recreated, dropping earlier entries and paths; SetFilePath indexes
        /// m_strFilePath, so it works only after Init.
        /// </summary>
        public void Init()
        {

            m_RegistArray = new ArrayList[2];
            m_strFilePath = new string[2];

            m_RegistArray[0] = new ArrayList();
            m_RegistArray[1] = new ArrayList();
        }

        public void SetFilePath(string strPath0, string strPath1)
        {
            this.m_strFilePath[0] = strPath0;
            this.m_strFilePath[1] = strPath1;
        }

        /// <summary>
        /// Reports a count only when both lists agree in length. Before Init the null array is
        /// caught and gives 0; lists of 3 and 2 entries also give 0, which makes Search find
        /// nothing and AddRegist append without looking for an existing key.
        /// </summary>
        public int GetRegistNum()
        {
            int nNumData0 = 0;
            int nNumData1 = 0;


            try
            {
                nNumData0 = m_RegistArray[0].Count;
                nNumData1 = m_RegistArray[1].Count;
            }
            catch (NullReferenceException)
            {
                nNumData0 = 0;
                nNumData1 = 0;

            }
            //配列数が合わなかったら０返す
            if (nNumData0 != nNumData1)
            {
                nNumData0 = 0;
            }

            return nNumData0;
        }

        //登録
        public bool AddRegist(string strData0, string strData1)
        {
            //空白禁止
            if (true == string.IsNullOrEmpty(strData0))
            {
                return false;
            }

            if (true == string.IsNullOrEmpty(strData1))
            {
                return false;
            }


            // With strData0 already in list 0, only its partner in list 1 is replaced: adding
            // ("A","x") then ("A","y") leaves one pair ("A","y"). A new key is appended to both
            // lists so index i stays paired.
            if (0 < GetRegistNum())
            {
                //存在したら、上書き
                if (true == m_RegistArray[0].Contains(strData0))
                {

                    int nIndex = -1;

                    //登録済みデータを検索
                    nIndex = Search(0, strData0);

                    //存在したら
                    if (nIndex >= 0)
                    {
                        //各プロパティのデータを更新
                        m_RegistArray[1][nIndex] = strData1;

                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    //登録
                    m_RegistArray[0].Add(strData0);
                    m_RegistArray[1].Add(strData1);
                }
            }
            else
            {
                //登録
                m_RegistArray[0].Add(strData0);
                m_RegistArray[1].Add(strData1);
            }

            return true;

        }

        /// <summary>
        /// Removes from both lists or from neither, so their index pairing is kept.
        /// </summary>
        public bool RemoveAt(int nIndex)
        {
            //登録数オーバー
            if (m_RegistArray[0].Count > nIndex && m_RegistArray[1].Count > nIndex)
            {
                //削除
                m_RegistArray[0].RemoveAt(nIndex);
                m_RegistArray[1].RemoveAt(nIndex);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// nRow picks which list strData is matched in; the pair at the first match is removed from
        /// both lists through RemoveAt.
        /// </summary>
        public void Remove(int nRow, string strData)
        {
            int nIndex = -1;
            int nSearchRow = nRow;

            //検索
            nIndex = Search(nSearchRow, strData);

            //削除
            if (nIndex >= 0)
            {
                RemoveAt(nIndex);

            }

        }

        //検索
        public int Search(int nRow, string strData)
        {
            // Matching uses C# string equality, which is ordinal and case-sensitive, and the scan
            // stops at the first hit; -1 means no match, or lists that are empty or of unequal
            // length.
            int nIndex = -1;
            int nNumData = GetRegistNum();

            if (nNumData > 0)
            {
                for (int i = 0; i < nNumData; i++)
                {
                    if ((string)m_RegistArray[nRow][i] == strData)
                    {
                        nIndex = i;
                        break;
                    }
                }
            }

            return nIndex;
        }

        /// <summary>
        /// Reads from list nRow; an index at or past that list's count returns "".
        /// </summary>
        public string GetData(int nRow, int nIndex)
        {
            string strData = "";

            //リストの範囲内だったら登録
            if (m_RegistArray[nRow].Count > nIndex)
            {
                strData = (string)m_RegistArray[nRow][nIndex];
            }

            return strData;

        }

        /// <summary>
        /// Changes one list only, so the entry at the same index in the other list keeps its value;
        /// an out-of-range index is ignored.
        /// </summary>
        public void SetData(int nRow, string strData, int nIndex)
        {
            //リストの範囲内だったら登録
            if (m_RegistArray[nRow].Count > nIndex)
            {
                m_RegistArray[nRow][nIndex] = strData;
            }
        }

        //ファイル取得
        public bool LoadData()
        {
            bool bResult = true;

            // Both lists are read only when both files exist, so a missing second file leaves the
            // pair as it was.
            if (true == File.Exists(m_strFilePath[0]) && true == File.Exists(m_strFilePath[1]))
            {
                // The lists load one after the other, so an exception from the second LoadFile
                // leaves list 0 replaced and list 1 as it was.
                m_RegistArray[0] = LoadFile(m_strFilePath[0]);

                if (true == File.Exists(m_strFilePath[1]))
                {
                    m_RegistArray[1] = LoadFile(m_strFilePath[1]);
                }
                else
                {
                    bResult = false;
                }
            }
            else
            {
                bResult = false;
            }

            return bResult;
        }

        //ファイル書き込み
        public bool SaveData()
        {
            //ファイル書き込み
            for (int i = 0; i < 2; i++)
            {
                SaveFile(m_RegistArray[i], m_strFilePath[i]);
                SaveFile(m_RegistArray[i], m_strFilePath[i]);
            }

            // File i receives list i; true is returned only after every write has finished, since
            // a failed write throws out of the loop.
            return true;
        }

        //ファイルセーブ
        private void SaveFile(ArrayList ar, string filename)
        {
            BinaryFormatter bf = new BinaryFormatter();
            using (FileStream fs = new FileStream(filename, System.IO.FileMode.Create))
            {
                bf.Serialize(fs, ar);
                fs.Close();
            }
        }

        //ファイルロード
        private ArrayList LoadFile(string filename)
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new RegistListBinder();
            using (FileStream fs = new FileStream(filename, System.IO.FileMode.Open))
            {
                ArrayList ar = (ArrayList)bf.Deserialize(fs);
                fs.Close();

                return ar;
            }
        }
    }

    //登録リストファイルで許可する型のみ読み込む
    internal sealed class RegistListBinder : SerializationBinder
    {
        /// <summary>
        /// The assembly name is ignored and only the full type name is compared, so "System.String"
        /// from any assembly resolves to string.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(ArrayList).FullName)
            {
                return typeof(ArrayList);
            }
            if (typeName == typeof(string).FullName)
            {
                return typeof(string);
            }
            if (typeName == typeof(object[]).FullName)
            {
                return typeof(object[]);
            }

            throw new SerializationException(typeName);
        }
    }


}
