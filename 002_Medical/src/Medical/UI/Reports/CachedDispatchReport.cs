namespace Medical.UI.Reports
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;

	/// <summary>
	/// Wraps DispatchReport for on-demand creation and caching; the caching settings are fixed and
	/// ignore any value assigned.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedDispatchReport : System.ComponentModel.Component, ICachedReport
	{
		public CachedDispatchReport()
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
			// Assignments are dropped, so the report always counts as cacheable.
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
			// Assignments are dropped; database logon details are never shared with other reports.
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
			// Assignments are dropped; the timeout always comes from
			// CachedReportConstants.DEFAULT_TIMEOUT, common to all wrappers.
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
			DispatchReport ret = new DispatchReport();
			
			// Hands this component's site to the new report so both belong to the same container.
			ret.Site = this.Site;
			return ret;
		}


		/// <summary>
		/// Gets a unique identifier that is used to study 
		/// whether the request context should use the current cached report.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Null for every request, so no customized key is supplied.
			string key = null;
			return key;
		}
	}
}
