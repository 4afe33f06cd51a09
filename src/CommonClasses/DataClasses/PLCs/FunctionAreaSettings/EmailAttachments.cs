/*
 * Holds an email attachment layout as a row and column count plus two keyed collections, one of
 * embedded data blocks and one of text blocks. DeepClone copies the counts and rebuilds every
 * entry of both collections into a new instance, so editing the clone leaves the source untouched.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces;

namespace CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
  public class EmailAttachments : IEmailAttachments
  {

    #region IEmailAttachments Members

    /// <summary>
    /// The new instance starts with its own empty dictionaries from the field initializers, so each
    /// Add below fills a fresh collection; keys cannot clash because they come from a dictionary.
    /// </summary>
    public IEmailAttachments DeepClone()
    {
      IEmailAttachments emailAttachment = new EmailAttachments();
      emailAttachment.Rows = row;
      emailAttachment.Columns = col;

      foreach (KeyValuePair<String, WindLDR.CommonInterfaces.IEmbededDataBlock> keyValuePair in listOfDataBlocks)
      {
        String key = keyValuePair.Key;
        // Each block is rebuilt from its five values rather than reused, so clone and source never
        // share a block object.
        WindLDR.CommonInterfaces.IEmbededDataBlock value = new WindLDR.DataClasses.EmbededDataBlock(keyValuePair.Value.DataRegister, 
                                                                                                     keyValuePair.Value.Type, 
                                                                                                     keyValuePair.Value.RepeatCount,
                                                                                                     keyValuePair.Value.Digits,
                                                                                                     keyValuePair.Value.ConvertType);

        emailAttachment.ListOfDataBlocks.Add(key, value);
      }

      foreach (KeyValuePair<String, String> keyValuePair in listOfTextBlocks)
      {
        String key = keyValuePair.Key;
        String value = keyValuePair.Value;

        // Strings are immutable, so copying the reference is enough for an independent copy.
        emailAttachment.ListOfTextBlocks.Add(key, value);
      }

      return emailAttachment;
    }

    Dictionary<String, WindLDR.CommonInterfaces.IEmbededDataBlock> listOfDataBlocks = new Dictionary<string, IEmbededDataBlock>();
    /// <summary>
    /// Property covering the list of data blocks
    /// </summary>
    public Dictionary<String, WindLDR.CommonInterfaces.IEmbededDataBlock> ListOfDataBlocks
    {
      get
      {
        return listOfDataBlocks;
      }
      // Stores the given dictionary itself rather than a copy, so later changes by the caller show
      // up here too.
      set
      {
        listOfDataBlocks = value;
      }
    }

    Dictionary<String, String> listOfTextBlocks = new Dictionary<string, string>();
    /// <summary>
    /// Property covering the list of text blocks
    /// </summary>
    public Dictionary<String, string> ListOfTextBlocks
    {
      get
      {
        return listOfTextBlocks;
      }
      set
      {
        listOfTextBlocks = value;
      }
    }


    /// <summary>
    /// A new instance starts at 10 rows and 5 columns until these are set.
    /// </summary>
    int row = 10;
    /// <summary>
    /// Property covering the Rows
    /// </summary>
    public int Rows
    {
      get
      {
        return this.row;
      }
      set
      {
        this.row = value;
      }
    }

    int col = 5;
    /// <summary>
    /// Property covering the columns
    /// </summary>
    public int Columns
    {
      get
      {
        return this.col;
      }
      set
      {
        this.col = value;
      }
    }    

    #endregion
  }
}
