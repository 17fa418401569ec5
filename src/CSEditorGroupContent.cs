/*
 * Inherits all editor group content service behavior from its generated base, adding only a
 * default constructor.
 */
namespace Base.Business.Service
{  using System;
   using System.Data.SqlClient;


   using Base.Business.Service.Generated;


   using Base.Data.DataAccess;
   using Base.Data.DataAccess.Generated;

   using Base.Business.Entities;
   using Base.Business.Entities.Generated;


   /// <summary>
   /// Serializable isn't inherited, so this subclass has to declare it itself.
   /// </summary>
   [Serializable]
   public class CSEditorGroupContent : CSEditorGroupContentBase
   {  public CSEditorGroupContent() : base() {}
   }
}
