using System;
using Welravia.Library;
using Welravia.Web.Utils;
using Base.Business.Entities;

namespace Base.Business.Service {
	/// <summary>
	/// Business (Service) Class for the CEEditorResourceCategoryComponent Entity  object
	/// </summary>
	[Serializable]
	public class CSEditorResourceCategoryComponent : Generated.CSEditorResourceCategoryComponentBase {
	} // End - Class
} // End - Namespace
