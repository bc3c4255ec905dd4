/*
 * Works out which workflow queues the current role may use, checking that each candidate folder
 * can be reached, either on disk or over FTP. After construction, ConfigureAllowedWorkflows must
 * be called to fill the four sorted lists; until then they are empty and every flag reads false.
 * Role tuples yield publish steps (the last step, for DataAdmin) and review steps (for Reviewer).
 * Every workflow not already published or reviewed then becomes a submit queue, and each
 * workflow's reachable reject folder is recorded. The flag properties only read list counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Ixritra.MetaDataEditor.Utilities;

namespace Ixritra.MetaDataEditor
{
	public class AllowedWorkflowsForRole
	{
		private Workflows collectionOfWorkflows = null;
		private IRole currentRole = null;

		/// <summary>
		/// Keyed by workflow name; each value is that workflow's first step, filled only for
		/// workflows the role neither publishes nor reviews.
		/// </summary>
		public IDictionary<string, WorkflowStep> ListOfUserSubmitQueues{ get; private set; }
		/// <summary>
		/// Maps workflow name to its reject folder path, recorded for every workflow whose reject
		/// folder is reachable, whatever the role holds.
		/// </summary>
		public IDictionary<string, string> ListOfRejectQueues{ get; private set; }
		public IDictionary<string, WorkflowStep> ListOfReviewQueues{ get; private set; }
		public IDictionary<string, WorkflowStep> ListOfPublishQueues{ get; private set; }

		public bool HasAdminRole
		{
			get
			{
				return this.ListOfPublishQueues.Count > 0;
			}
		}
		public bool HasReviewRole
		{
			get
			{
				// Publish access counts as review access, so a role with only DataAdmin queues
				// also reports true here.
				return this.HasAdminRole || this.ListOfReviewQueues.Count > 0;
			}
		}
		public bool CanSubmit
		{
			get
			{
				return this.ListOfUserSubmitQueues.Count > 0;
			}
		}

		public bool HasSingleWorkflow
		{
			get
			{
				// Reject queues are not counted. For example one publish queue and no review or
				// submit queues sum to 1 and give true; one publish plus one submit sums to 2 and
				// gives false.
				return (this.ListOfPublishQueues.Count + this.ListOfReviewQueues.Count + this.ListOfUserSubmitQueues.Count) == 1;
			}
		}

		public WorkflowStep SingleWorkflow
		{
			get
			{
				if (this.HasSingleWorkflow)
				{
					// With a total of exactly 1, only one list is non-empty, so the order of these
					// checks does not change the result.
					if (this.ListOfPublishQueues.Count == 1)
						return this.ListOfPublishQueues.Values.ElementAt(0);
					else if (this.ListOfReviewQueues.Count == 1)
						return this.ListOfReviewQueues.Values.ElementAt(0);
					else
						return this.ListOfUserSubmitQueues.Values.ElementAt(0);
				}

				return null;
			}
		}

		public AllowedWorkflowsForRole(Workflows workflows, IRole role)
		{
			if (workflows == null)
				throw new ArgumentNullException("workflows");
			if (role == null)
				throw new ArgumentNullException("role");

			// SortedList keeps each set ordered by workflow name, so callers see queues in that
			// order.
			this.ListOfUserSubmitQueues = new SortedList<string, WorkflowStep>();
			this.ListOfRejectQueues = new SortedList<string, string>();
			this.ListOfReviewQueues = new SortedList<string, WorkflowStep>();
			this.ListOfPublishQueues = new SortedList<string, WorkflowStep>();

			this.collectionOfWorkflows = workflows;
			this.currentRole = role;
		}

		public bool ConfigureAllowedWorkflows()
		{
			FTPLogin ftpLogin = null;

			// Item1 is the workflow name, Item2 the role, Item3 a step offset used only for
			// reviewers; names not among the loaded workflows are ignored, and User tuples match
			// no case and add nothing here.
			foreach (Tuple<string, Workflows.Role, int> oRole in this.currentRole.ListOfRoles)
			{
				if (this.collectionOfWorkflows.ListOfWorkflows.ContainsKey(oRole.Item1))
				{
					Workflow oWorkFlow = this.collectionOfWorkflows.ListOfWorkflows[oRole.Item1];

					switch (oRole.Item2)
					{
						case Workflows.Role.DataAdmin:
							// as we compare against DataAdmin, we are using the last node in the workflow list
							WorkflowStep oDataAdminWorkflow = oWorkFlow.WorkflowSteps[oWorkFlow.WorkflowSteps.Count - 1];

							// An FTP destination needs a login before either folder can be
							// checked; the dialog opens only while FTPLogin reports neither a
							// valid login nor a refusal, and the same static credentials serve
							// every FTP path in this pass.
							if (FTPUtil.FTP.PathIsFTP(oDataAdminWorkflow.DestFolder))
							{
								//First try to log in to the FTP site
								if (!FTPLogin.ValidLogin() && !FTPLogin.UserRefusedLogin)
								{
									ftpLogin = new FTPLogin(oDataAdminWorkflow.DestFolder);
									ftpLogin.ShowDialog();
								}
								if (!FTPLogin.ValidLogin())
								{
									// Without a login the DataAdmin step cannot be verified, so
									// this workflow gets no publish queue.
									continue;
								}
								else
								{
									string strDestFTPSite = "";
									string strSrcFTPSite = "";
									string strDestDir = "";
									string strSrcDir = "";

									// Each path is split into site and last directory; an empty
									// directory means the path names only the site, so a
									// successful connection test stands in for the directory
									// check.
									FTPUtil.FTP.GetFTPAndLastDirectory(oDataAdminWorkflow.DestFolder, ref strDestFTPSite, ref strDestDir);
									FTPUtil.FTP.GetFTPAndLastDirectory(oDataAdminWorkflow.SrcFolder, ref strSrcFTPSite, ref strSrcDir);

									FTPUtil.FTP destFTPSite = new FTPUtil.FTP(strDestFTPSite, FTPLogin.Username, FTPLogin.Password);
									FTPUtil.FTP srcFTPSite = new FTPUtil.FTP(strSrcFTPSite, FTPLogin.Username, FTPLogin.Password);

									// Destination and source must both pass, and a workflow
									// already added by an earlier tuple is not added twice.
									if (((!string.IsNullOrEmpty(strDestDir) && destFTPSite.DirectoryExists(strDestDir))
										|| (string.IsNullOrEmpty(strDestDir) && destFTPSite.TestConnection()))
										&& ((!string.IsNullOrEmpty(strSrcDir) && srcFTPSite.DirectoryExists(strSrcDir))
										|| (string.IsNullOrEmpty(strSrcDir) && srcFTPSite.TestConnection()))
										&& !this.ListOfPublishQueues.ContainsKey(oWorkFlow.Name))
									{
										this.ListOfPublishQueues.Add(oWorkFlow.Name, oDataAdminWorkflow);
									}
								}
							}
							else
							{
								// Local paths need both folders to exist; one missing folder skips
								// the workflow.
								if (!Directory.Exists(oDataAdminWorkflow.DestFolder) || !Directory.Exists(oDataAdminWorkflow.SrcFolder))
									continue;

								if (!this.ListOfPublishQueues.ContainsKey(oWorkFlow.Name))
									this.ListOfPublishQueues.Add(oWorkFlow.Name, oDataAdminWorkflow);
							}
							break;

						case Workflows.Role.Reviewer:
							// Guards the index below and keeps the last step out of review. With
							// four steps (User, Reviewer, Reviewer, DataAdmin), Item3 = 0 picks
							// step 1, Item3 = 1 picks step 2, and Item3 = 2 gives 4 >= 4 and is
							// skipped.
							if ((oRole.Item3 + 2) >= oWorkFlow.WorkflowSteps.Count)
								continue;

							WorkflowStep oReviewWorkflow = oWorkFlow.WorkflowSteps[1 + oRole.Item3];

							if (FTPUtil.FTP.PathIsFTP(oReviewWorkflow.DestFolder))
							{
								//First try to log in to the FTP site
								if (!FTPLogin.ValidLogin() && !FTPLogin.UserRefusedLogin)
								{
									ftpLogin = new FTPLogin(oReviewWorkflow.DestFolder);
									ftpLogin.ShowDialog();
								}
								if (FTPLogin.ValidLogin())
								{
									string strDestFTPSite = "";
									string strSrcFTPSite = "";
									string strDestDir = "";
									string strSrcDir = "";

									FTPUtil.FTP.GetFTPAndLastDirectory(oReviewWorkflow.DestFolder, ref strDestFTPSite, ref strDestDir);
									FTPUtil.FTP.GetFTPAndLastDirectory(oReviewWorkflow.SrcFolder, ref strSrcFTPSite, ref strSrcDir);

									FTPUtil.FTP destFTPSite = new FTPUtil.FTP(strDestFTPSite, FTPLogin.Username, FTPLogin.Password);
									FTPUtil.FTP srcFTPSite = new FTPUtil.FTP(strSrcFTPSite, FTPLogin.Username, FTPLogin.Password);

									if (((!string.IsNullOrEmpty(strDestDir) && destFTPSite.DirectoryExists(strDestDir))
										|| (string.IsNullOrEmpty(strDestDir) && destFTPSite.TestConnection()))
										&& ((!string.IsNullOrEmpty(strSrcDir) && srcFTPSite.DirectoryExists(strSrcDir))
										|| (string.IsNullOrEmpty(strSrcDir) && srcFTPSite.TestConnection()))
										&& !this.ListOfReviewQueues.ContainsKey(oWorkFlow.Name))
									{
										this.ListOfReviewQueues.Add(oWorkFlow.Name, oReviewWorkflow);
									}
								}
							}
							else
							{
								if (!Directory.Exists(oReviewWorkflow.DestFolder) || !Directory.Exists(oReviewWorkflow.SrcFolder))
									continue;
								else if (!this.ListOfReviewQueues.ContainsKey(oWorkFlow.Name))
								{
									this.ListOfReviewQueues.Add(oWorkFlow.Name, oReviewWorkflow);
								}
							}
							break;
					}
				}
			}

			// A workflow the role publishes is not also offered for review, so publish access
			// wins.
			foreach (string strWorkflowName in this.ListOfPublishQueues.Keys)
			{
				if (this.ListOfReviewQueues.ContainsKey(strWorkflowName))
					this.ListOfReviewQueues.Remove(strWorkflowName);
			}

			// Workflow names are the keys of ListOfWorkflows and so unique, which lets the Add
			// calls below skip a ContainsKey check.
			foreach (Workflow oWorkFlow in this.collectionOfWorkflows.ListOfWorkflows.Values)
			{
				// Only workflows with no publish or review queue become submit queues, and only
				// when the first step's destination folder is reachable.
				if (!this.ListOfPublishQueues.ContainsKey(oWorkFlow.Name) && !this.ListOfReviewQueues.ContainsKey(oWorkFlow.Name))
				{
					if (FTPUtil.FTP.PathIsFTP(oWorkFlow.WorkflowSteps[0].DestFolder))
					{
						//First try to log in to the FTP site
						if (!FTPLogin.ValidLogin() && !FTPLogin.UserRefusedLogin)
						{
							ftpLogin = new FTPLogin(oWorkFlow.WorkflowSteps[0].DestFolder);
							ftpLogin.ShowDialog();
						}
						if (FTPLogin.ValidLogin())
						{
							string strFTPSite = "";
							string strDir = "";

							FTPUtil.FTP.GetFTPAndLastDirectory(oWorkFlow.WorkflowSteps[0].DestFolder, ref strFTPSite, ref strDir);

							FTPUtil.FTP ftpsite = new FTPUtil.FTP(strFTPSite, FTPLogin.Username, FTPLogin.Password);

							if ((!string.IsNullOrEmpty(strDir) && ftpsite.DirectoryExists(strDir))
									|| (string.IsNullOrEmpty(strDir) && ftpsite.TestConnection()))
							{
								this.ListOfUserSubmitQueues.Add(oWorkFlow.Name, oWorkFlow.WorkflowSteps[0]);
							}
						}
					}
					else
					{
						if (Directory.Exists(oWorkFlow.WorkflowSteps[0].DestFolder))
							this.ListOfUserSubmitQueues.Add(oWorkFlow.Name, oWorkFlow.WorkflowSteps[0]);
					}
				}

				// Reject folders are checked for every workflow, independent of the queues found
				// above.
				if (FTPUtil.FTP.PathIsFTP(oWorkFlow.RejectQueue))
				{
					//First try to log in to the FTP site
					if (!FTPLogin.ValidLogin() && !FTPLogin.UserRefusedLogin)
					{
						ftpLogin = new FTPLogin(oWorkFlow.RejectQueue);
						ftpLogin.ShowDialog();
					}
					if (FTPLogin.ValidLogin())
					{
						string strFTPSite = "";
						string strDir = "";

						FTPUtil.FTP.GetFTPAndLastDirectory(oWorkFlow.RejectQueue, ref strFTPSite, ref strDir);

						FTPUtil.FTP ftpSite = new FTPUtil.FTP(strFTPSite, FTPLogin.Username, FTPLogin.Password);

						if ((!string.IsNullOrEmpty(strDir) && ftpSite.DirectoryExists(strDir))
								|| (string.IsNullOrEmpty(strDir) && ftpSite.TestConnection()))
						{
							this.ListOfRejectQueues.Add(oWorkFlow.Name, oWorkFlow.RejectQueue);
						}
					}
				}
				else if (Directory.Exists(oWorkFlow.RejectQueue))
					this.ListOfRejectQueues.Add(oWorkFlow.Name, oWorkFlow.RejectQueue);
			}

			// Every pass that completes returns true; unreachable folders just leave entries out.
			return true;
		}
	}
}
