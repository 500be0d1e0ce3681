TIMECARD Time Card UPDATES
BATCHREC	Batch  batch_totals Receipts	No_Show

STEPS    Steps Manager FULL_SCREEN use_rls In_Partial_WSI
   	
DISPSITE Disposal Site NO_EIS NOSHOW
