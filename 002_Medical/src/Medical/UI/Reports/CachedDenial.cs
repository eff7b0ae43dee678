namespace Medical.UI.Reports
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;

	/// <summary>
	/// Wraps the Denial report for on-demand creation and caching; its caching settings are fixed
	/// and any assignment is ignored.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedDenial : System.ComponentModel.Component, ICachedReport
	{
		public CachedDenial()
		{
		}

		/// <summary>
		/// Gets or sets a value indicating whether the saved report can be shared across all users or just the current user.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the saved report can be shared across all users; <see langword="false"/>
		/// if the saved report can only be used by one user.
		/// </returns>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			// Setter ignores its value, so the getter always returns true.
			set{}
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the user and password from the saved report can be shared with other reports that
		/// access the same database.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the user and password can be shared; <see langword="false"/>
		/// if they cannot be shared.
		/// </returns>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			// Setter ignores its value; logon details are never shared with other reports.
			set{}
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets or sets the cached expiration timeout if cached report data should expire.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.TimeSpan"/> indicating the duration of the cached report data
		/// before it expires.
		/// </returns>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			// Setter ignores its value; the timeout always follows
			// CachedReportConstants.DEFAULT_TIMEOUT, shared by all cached wrappers.
			set{}
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
		}

		/// <summary>
		/// Creates the ReportDocument that provides the report data to be cached.
		/// </summary>
		/// <returns>
		/// A <see cref="T:CrystalDecisions.CrystalReports.Engine.ReportDocument"/> containing the report information.
		/// </returns>
		public virtual ReportDocument CreateReport()
		{
			Denial ret = new Denial();
			
			// Gives the new report this component's site so it shares the same container.
			ret.Site = this.Site;
			return ret;
		}


		/// <summary>
		/// Gets a unique identifier that is used to study 
		/// whether the request context should use the current cached report.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Returns null whatever the request, so no customized key is supplied.
			string key = null;
			return key;
		}
	}
}
