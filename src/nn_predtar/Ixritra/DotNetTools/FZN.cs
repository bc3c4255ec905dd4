using System;
using GeoEngine.Core.GXNet;

namespace Ixritra.DotNetTools {

class FCNN
{
    int num_inputs;
    int num_nodes;
    int k;
    int simFunc;//The similarity function used to calculate the fuzzy class memberships {"Logistic", "Tanh", "Softsign"}
    double[] r = new double[1];
    double[] u = new double[1];
    double[,] W = new double[1, 1];
    double[] d = new double[1];
    double[] h = new double[1];
    double[] mu = new double[1];
    double[,] x = new double[1, 1];
    double[] colMin = new double[1];
    double[] colRange = new double[1];

    public FCNN(double[,] train_sample, double[] target, int[] tune) {
        num_inputs = train_sample.GetLength(1);
        num_nodes = train_sample.GetLength(0);
        r = new double[num_nodes];
        u = new double[num_nodes];
        W = new double[num_nodes, num_inputs];
        d = new double[num_nodes];
        h = new double[num_nodes];
        mu = new double[num_nodes];

        // NormaliseMatrix rescales in place, so the caller's train_sample array is rescaled too
        // and W shares it.
        W = train_sample;
        StoreColumnScale(W);
        W = NormaliseMatrix(W);

        //Calculate the scaled target values
        for (int i = 0; i < num_nodes; i++) {
            // Targets are divided by the node count. With targets in 0..1 and memberships in 0..1,
            // the dot product stays within 0..1. For example, 4 nodes with target 1 gives 0.25.
            u[i] = target[i] / num_nodes;
        }

        //Tunable parameters
        simFunc = tune[0];
        // k is num_inputs - 2, raised to 5 when there are more than 4 nodes, never below 2, then
        // capped at the node count. For 3 inputs and 10 nodes, k = 5.
        k = num_inputs - 2;

        if (k < 5 && num_nodes > 4) {
            k = 5;
        }

        if (k < 2) {
            k = 2;    
        }

        if (k > num_nodes) {
            k = num_nodes;
        }
    }

    //Destructor
    ~FCNN() { }

    public void Train() {
        int progCount = 0;

        CSYS.ProgName("FC Neural Network Training", 1);
        CSYS.ProgUpdateL(progCount, num_nodes);

        double minER = 0;
        double tmpER = 0;

        for (int nodeInd = 0; nodeInd < num_nodes; nodeInd++) {
            minER = -1;
            for (int i = 0; i < num_nodes; i++) {
                tmpER = EuclideanRadii(nodeInd, i);
                if (nodeInd != i) {
                    // minER < 0 marks that no other node has been seen yet.
                    if (tmpER < minER || minER < 0) {
                        minER = tmpER;
                    }
                }
            }
            // Each radius is half the distance to the nearest other node, so duplicate points get
            // radius 0. With a single node minER stays -1 and the radius is -0.5.
            r[nodeInd] = minER / 2;
            CSYS.ProgUpdateL(nodeInd, num_nodes);
        }
    }

    private double EuclideanRadii(int node1, int node2) {
        double distance = 0.0;
        // Euclidean distance between nodes

        if (node1 != node2) {
            for (int i = 0; i < num_inputs; i++) {
                distance = (W[node1, i] - W[node2, i]) * (W[node1, i] - W[node2, i]) + distance;
            }
            distance = Math.Sqrt(distance);
        }
        return distance;
    }

    private void StoreColumnScale(double[,] A) { //Keep the min and range of each training column
        colMin = new double[A.GetLength(1)];
        colRange = new double[A.GetLength(1)];

        for (int i = 0; i < A.GetLength(1); i++) {
            int[] minMaxInd = FindMinMax(Matrix2Vector(A, i));
            colMin[i] = A[minMaxInd[0], i];
            colRange[i] = Math.Abs(A[minMaxInd[1], i] - colMin[i]);
        }
    }

    private double[,] ScaleLikeTraining(double[,] A) { //Scale each column with the training min and range
        for (int i = 0; i < A.GetLength(1); i++) {
            for (int j = 0; j < A.GetLength(0); j++) {
                if ((float)colRange[i] == 0) {
                    A[j, i] = 1;
                } else {
                    A[j, i] = (A[j, i] - colMin[i]) / colRange[i];
                }
            }
        }
        return A;
    }

    public double[] Simulate(double[,] test) {
        CSYS.ProgName("FC Neural Network Simulation", 1);

        int zero = 0;
        int zero_index = 0;

        int num_somples = test.GetLength(0);

        double[] b = new double[num_somples];

        x = new double[num_somples, num_inputs];
        x = test;
        d.Initialize();
        h.Initialize();
        mu.Initialize();

        if (test.GetLength(1) != num_inputs) {
            CSYS.Abort("ERROR:\tThe number of simulation samples does not match the number of training samples.");
        } else {
            // Test columns are scaled by the training min and max, and the caller's test array is
            // rescaled in place.
            x = ScaleLikeTraining(x);

            for (int a = 0; a < num_somples; a++) {
                zero = 0;
                for (int i = 0; i < num_nodes; i++) {
                    d[i] = Euclidean(i, a);
                    h[i] = ActivationFunction(i);

                    // h is 0 when the test point lies within a node's radius. The float cast also
                    // treats values too small for float as 0. zero_index keeps the last such node.
                    if ((float)h[i] == 0) {
                        zero = zero + 1;
                        zero_index = i;
                    }
                }

                RuleBase(zero, zero_index);
                b[a] = DotProductU();

                // simFunc 1 is logistic, 2 is tanh and 3 is softsign. 0 and any other value leave
                // the dot product unchanged.
                switch (simFunc) {
                    case 1:
                        b[a] = 1 / (1 + Math.Exp(-b[a]));
                        break;
                    case 2:
                        b[a] = Math.Tanh(b[a]);
                        break;
                    case 3:
                        b[a] = b[a] / (1 + Math.Abs(b[a]));
                        break;
                    case 0:
                        break;
                }
                // The score is inverted after the squashing function. With simFunc 1, a dot
                // product of 0 gives 1 - 0.5 = 0.5.
                b[a] = 1 - b[a];
                CSYS.ProgUpdateL(a, num_somples);
            }
        }
        return b;
    }

    private double Euclidean(int node,int testRow) {
        double distance = 0;
        for (int i = 0; i < num_inputs; i++) {
            distance = (x[testRow, i] - W[node, i]) * (x[testRow, i] - W[node, i]) + distance;
        }
        distance = Math.Sqrt(distance);
        return distance;
    }

    private double ActivationFunction(int node) {
        double outPut = 0;// Activation output

        // Inside or on the radius the activation is 0. Outside it, the activation is the raw
        // distance, so a larger h means farther away.
        if (d[node] > r[node]) {
            outPut = d[node];
        }
        return outPut;
    }

    private void RuleBase(int heuristic, int zero_index) {
        if (heuristic == 0) {
            //k-Nearest Neighbours
            kNN();
        } else if (heuristic > 0) {
            for (int i = 0; i < num_nodes; i++) {
                mu[i] = 0;
            }
            // A node whose radius holds the test point takes full membership. The last one found
            // wins and all others get 0.
            mu[zero_index] = 1;
        } else {
            CSYS.Abort("ERROR:\tInternal computation error, the nearest neighbour heuristic is invalid.\n\tInternal data has been corrupted.");
        }
    }

    private void kNN() { //k-Nearest Neighbours
        double divisor = 0;
        double[,] knn= new double[k,2]; //0 column is index, 1 column is activation function value
        
        // The neighbour set starts with the first k nodes. This reads h[0..k-1], so num_nodes must
        // be at least k.
        for (int i = 0; i < k; i++) {
            knn[i,0] = i;
            knn[i,1] = h[i];
        }

        // Each later node replaces the first stored slot whose h is larger than its own.
        for (int i = k; i < num_nodes; i++) {
            for (int j = 0; j < k; j++) {
                if (knn[j,1] > h[i]) {
                    knn[j,0] = i;
                    knn[j,1] = h[i];
                    break;
                }
            }
        }

        //Calculate fuzzy class membership based on its position in the state space
        for (int j = 0; j < k; j++) {
            // divisor is the sum of 1/d over the k selected nodes. This branch runs only when
            // every h is nonzero, so each d exceeds its node's radius.
            divisor = 1 / d[(int)knn[j, 0]] + divisor;
        }

        // Inverse-distance membership for the selected neighbours only. With d = {1, 2, 4} and
        // neighbours {0, 1}, divisor is 1.5 and mu = {0.67, 0.33, 0}, which normalises to {1, 0.5, 0}.
        for (int i = 0; i < num_nodes; i++) {
            mu[i] = 0;
        }
        for (int j = 0; j < k; j++) {
            mu[(int)knn[j, 0]] = 1 / d[(int)knn[j, 0]] / divisor;
        }
        mu = NormaliseVector(mu);
    }

    private double DotProductU() { //Multiply vector of fuzzy class membership with vector of target scaled from 0-1/num_nodes
        double result = 0;

        //Check dimensions of U vector and MU(h) vector
        if (mu.GetLength(0) != num_nodes) {
            CSYS.Abort("ERROR:\tA theoretical error has occured during neural network computations.\n\tFuzzy class memberships and target vector lengths do not match.");
        } else {

        //Dot product between fuzzy class memebership and target
            for (int i = 0; i < num_nodes; i++) {
                result = mu[i] * u[i] + result;
            }
        }
        return result;
    }

    private double[] NormaliseVector(double[] v) { //Normalise data in a vector in the range 0(min)-1(max)
        int[] minMaxInd = new int[2];
        double range = 0;

        minMaxInd = FindMinMax(v);
        double min = v[minMaxInd[0]];

        range = Math.Abs(v[minMaxInd[1]] - min);

        // A constant column (range 0 at float precision) becomes all 1 instead of dividing by
        // zero. A column {2, 4, 6} becomes {0, 0.5, 1}.
        if ((float)range == 0) {
            for (int i = 0; i < v.GetLength(0); i++) {
                v[i] = 1;
            }
        } else {
            for (int i = 0; i < v.GetLength(0); i++) {
                v[i] = Math.Abs(v[i] - min) / range;
            }
        }
        return v;
    }

    private double[,] NormaliseMatrix(double[,] A) { //Normalise data in each column of a matrix
        // col holds the row count and row the column count. Each column is scaled on its own, and
        // A is overwritten.
        int col = A.GetLength(0);
        int row = A.GetLength(1);

        double[] v = new double[col];

        for (int i = 0; i < row; i++) {
            v = Matrix2Vector(A, i);
            v = NormaliseVector(v);
            for (int j = 0; j < col; j++) {
                A[j, i] = v[j];
            }
        }
        return A;
    }

    private int[] FindMinMax(double[] v) { //Finds the Min and Max indices
        int[] minMaxInd = new int[2];

        double minVal, maxVal;

        // On ties the first index is kept. An empty array throws at v[0].
        minMaxInd[0] = 0;
        minMaxInd[1] = 0;

        //Initial values will be the first entry in the array
        minVal = v[0];
        maxVal = v[0];

        for (int i = 1; i < v.GetLength(0); i++) {
            if (v[i] > maxVal) {
                maxVal = v[i];
                minMaxInd[1] = i;
            } else if (v[i] < minVal) {
                minVal = v[i];
                minMaxInd[0] = i;
            }
        }
        return minMaxInd;
    }

    private double[] Matrix2Vector(double[,] A, int col) { //Grab 1 column of a matrix and put it into vector
        int row = A.GetLength(0);

        double[] v = new double[row];

        for (int i = 0; i < row; i++) {
            v[i] = A[i,col];
        }
        return v;
    }
}

class LMNN
{
    int num_inputs;
    int num_nodes;
    double B2;
    double[,] W1 = new double[1, 1];
    double[] W2 = new double[1];
    double[] B1 = new double[1];
    double[,] train = new double[1, 1];
    double[] TP = new double[8];
    double[] colMin = new double[1];
    double[] colRange = new double[1];

    public LMNN(double[,] train_sample, double[] target, double[] tune) {
        // The generator is seeded from the clock, so the initial W1 and the trained results differ
        // between runs.
        Random rand = new Random();

        num_inputs = train_sample.GetLength(1);
        num_nodes = train_sample.GetLength(0);
        train = new double[num_nodes, num_inputs];
        W1 = new double[num_nodes, num_inputs];
        W2 = new double[num_nodes];
        B1 = new double[num_nodes];
        // train shares the caller's array, which is rescaled in place.
        StoreColumnScale(train_sample);
        train = NormaliseMatrix(train_sample);

        ////Tune model parameters
        for (int i = 0; i < num_nodes; i++) {
            for (int j = 0; j < num_inputs; j++) {
                W1[i, j] = rand.NextDouble();
            }
        }

        for (int i = 0; i < num_nodes; i++) {
            // Output weights start as targets divided by the node count, and LM never changes
            // them.
            W2[i] = target[i] / (num_nodes);
        }

        //tuning parameters for Levenberg-Marquardt neural network

        //maximum number of LM iterations to perform on a network node to achieve desired error. 20 iterations is usually fine in this case because the inputs have been normalised to 0-1
        TP[0] = tune[2];

        //Desired LM convergence error
        TP[1] = tune[3];

        //Inital value for the LM damping parameter (mu)
        TP[2] = 1;

        //LM damping factor to reduce mu
        TP[3] = 2;

        //LM damping factor to increase mu
        TP[4] = 0.5;

        //The maximum mu value. This pmust be increased for complex problems.
        TP[5] = 5;

        // The transfer function used in the hidden layer. 
        // Set TP[6]  & TP[7] to the same value {'logsig','tanh','softsign'}.
        // Further functions can be added to the transferFunc method in this class
        TP[6] = tune[0];

        // The transfer function used before the output from the final node is returned
        TP[7] = tune[1];
    }

    //Destructor
    ~LMNN() { }

    public void Train() {
        CSYS.ProgName("LM Neural Network Training", 1);

        //B2 is chosen so that the sum of weighted nodes = 1
        double[] output = new double[num_nodes];
        double sumFunc = 0;
        output.Initialize();

        // Each node is fitted on its own training row before any outputs are combined.
        for (int i = 0; i < num_nodes; i++) {
            LM(i);
            output[i] = 0;
            CSYS.ProgUpdateL(i*2, num_nodes*3);
        }

        for (int j = 0; j < num_nodes; j++) {
            for (int i = 0; i < num_inputs; i++) {
                output[j] = train[j, i] * W1[j, i] + output[j];
            }

            output[j] = output[j] + B1[j];
            output[j] = transferFunc(output[j], (int)TP[6]);

            sumFunc = output[j] * W2[j] + sumFunc;

            CSYS.ProgUpdateL(num_nodes*2+j, num_nodes*3);
        }
        // B2 makes the weighted hidden outputs plus B2 sum to 1. Each hidden output comes from a
        // training row fed to its own node.
        B2 = 1 - sumFunc;
    }

    private void LM(int node) {
        double[] w1 = new double[num_inputs];
        double[] err_i = new double[num_inputs];
        double[] err_ii = new double[num_inputs];
        double[] err_iii = new double[num_inputs];
        double[] denom = new double[num_inputs];
        double[] Jnew = new double[num_inputs];

        double mu = TP[2];
        int count = 0;

        w1.Initialize();
        err_i.Initialize();
        err_ii.Initialize();
        err_iii.Initialize();
        denom.Initialize();
        Jnew.Initialize();

        for (int i = 0; i < num_inputs; i++) {
            err_i[i] = W2[node] - (W1[node, i] * train[node, i]);
        }

        // The loop ends after TP[0] iterations, once the error falls to TP[1], or once mu reaches
        // TP[5]. Starting from mu = 1, three failed steps in a row (1, 2, 4, 8) end it.
        while ((count < TP[0]) && (sumSquaredErr(err_i) > TP[1]) && (mu < TP[5])) {
            for (int i = 0; i < num_inputs; i++) {
                Jnew[i] = train[node, i];
                denom[i] = (Jnew[i] * Jnew[i]) + mu;
            }

            for (int i = 0; i < num_inputs; i++) {
                err_ii[i] = 1/denom[i] * Jnew[i] * err_i[i];
                // Damped one-dimensional step per input: w1 = W1 + x*e/(x*x + mu), where x is the
                // training value and e the current error. For x = 0.5, e = 0.2 and mu = 1, W1
                // rises by 0.08.
                w1[i] = W1[node, i] + err_ii[i];
                err_iii[i] = W2[node] - (w1[i] * train[node, i]);
            }


            // The step is kept only if it lowers the summed squared error. Success multiplies mu
            // by TP[4] (0.5) and failure multiplies it by TP[3] (2).
            if (sumSquaredErr(err_iii) < sumSquaredErr(err_i)) {
                err_i = (double[])err_iii.Clone();
                mu = mu * TP[4];
                for (int i = 0; i < num_inputs; i++) {
                    W1[node, i] = w1[i];
                }
            } else {
                mu = mu * TP[3];
            }
            count = count + 1;   // Update iteration counter
        }
        // The node's hidden bias is the squared error left after fitting, not a trained weight.
        B1[node] = sumSquaredErr(err_i);
    }

    private double sumSquaredErr(double[] err) {
        double su2 = 0;
        for (int i = 0; i < err.GetLength(0); i++) {
            su2 = err[i] * err[i] + su2;
        }
        return su2;
    }

    private void StoreColumnScale(double[,] A) { //Keep the min and range of each training column
        colMin = new double[A.GetLength(1)];
        colRange = new double[A.GetLength(1)];

        for (int i = 0; i < A.GetLength(1); i++) {
            int[] minMaxInd = FindMinMax(Matrix2Vector(A, i));
            colMin[i] = A[minMaxInd[0], i];
            colRange[i] = Math.Abs(A[minMaxInd[1], i] - colMin[i]);
        }
    }

    private double[,] ScaleLikeTraining(double[,] A) { //Scale each column with the training min and range
        for (int i = 0; i < A.GetLength(1); i++) {
            for (int j = 0; j < A.GetLength(0); j++) {
                if ((float)colRange[i] == 0) {
                    A[j, i] = 1;
                } else {
                    A[j, i] = (A[j, i] - colMin[i]) / colRange[i];
                }
            }
        }
        return A;
    }

    public double[] Simulate(double[,] test) {
        CSYS.ProgName("LM Neural Network Simulation", 1);

        int num_samples = test.GetLength(0);

        double[] Y_hat = new double[num_samples];
        double[] node_output = new double[num_nodes];
        double f1;

        Y_hat.Initialize();
        node_output.Initialize();

        //ensure that sample dimensions match training dimesions
        if (test.GetLength(1) != num_inputs) {
            CSYS.Abort("ERROR:\tThe number of simulation samples does not match the number of training samples.");
        } else {
            // Test columns are scaled by the training min and max, and the caller's test array is
            // rescaled in place.
            test = ScaleLikeTraining(test);

            for (int i = 0; i < num_samples; i++) {
                f1 = 0;

                for (int j = 0; j < num_nodes; j++) {
                    node_output[j] = 0;

                    for (int k = 0; k < num_inputs; k++) {
                        node_output[j] = test[i, k] * W1[j, k] + node_output[j];
                    }

                    node_output[j] = node_output[j] + B1[j];
                    node_output[j] = transferFunc(node_output[j], (int)TP[6]);
                    f1 = node_output[j] * W2[j] + f1;
                }

                f1 = f1 + B2;

                f1 = transferFunc(f1, (int)TP[7]);

                Y_hat[i] = f1;
                CSYS.ProgUpdateL(i, num_samples);
            }
        }
        return Y_hat;
    }

    private double transferFunc(double x, int func) { //Add your own transfer functions if you wish
        // Codes are 1 logsig, 2 tanh and 3 softsign. 0 and unknown codes return x unchanged.
        switch (func) {
            case 1: //logsig
                x = 1 / (1 + Math.Exp(-x));
            break;
            case 2:
                x = Math.Tanh(x);
            break;
            case 3:
                x = x / (1 + Math.Abs(x));
            break;
            case 0: //No transfer function
            break;
        }
        return x;
    }

    private double[] NormaliseVector(double[] v) { //Normalise data in a vector in the range 0(min)-1(max)
        int[] minMaxInd = new int[2];
        double range = 0;

        minMaxInd = FindMinMax(v);
        double min = v[minMaxInd[0]];

        range = Math.Abs(v[minMaxInd[1]] - min);

        // A constant column (range 0 at float precision) becomes all 1 instead of dividing by
        // zero. A column {2, 4, 6} becomes {0, 0.5, 1}.
        if ((float)range == 0) {
            for (int i = 0; i < v.GetLength(0); i++) {
                v[i] = 1;
            }
        } else {
            for (int i = 0; i < v.GetLength(0); i++) {
                v[i] = Math.Abs(v[i] - min) / range;
            }
        }
        return v;
    }

    private double[,] NormaliseMatrix(double[,] A) { //Normalise data in each column of a matrix
        int col = A.GetLength(0);
        int row = A.GetLength(1);

        double[] v = new double[col];

        for (int i = 0; i < row; i++) {
            v = Matrix2Vector(A, i);
            v = NormaliseVector(v);
            for (int j = 0; j < col; j++) {
                A[j, i] = v[j];
            }
        }
        return A;
    }

    private int[] FindMinMax(double[] v) { //Finds the Min and Max indices
        int[] minMaxInd = new int[2];

        double minVal, maxVal;

        minMaxInd[0] = 0;
        minMaxInd[1] = 0;

        //Initial values will be the first entry in the array
        minVal = v[0];
        maxVal = v[0];

        for (int i = 1; i < v.GetLength(0); i++) {
            if (v[i] > maxVal) {
                maxVal = v[i];
                minMaxInd[1] = i;
            } else if (v[i] < minVal) {
                minVal = v[i];
                minMaxInd[0] = i;
            }
        }
        return minMaxInd;
    }

    private double[] Matrix2Vector(double[,] A, int col) { //Grab 1 column of a matrix and put it into vector
        int row = A.GetLength(0);

        double[] v = new double[row];

        for (int i = 0; i < row; i++) {
            v[i] = A[i,col];
        }
        return v;
    }
}
}
